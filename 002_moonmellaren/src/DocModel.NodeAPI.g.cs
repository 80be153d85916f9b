using System.Diagnostics.CodeAnalysis;

namespace Moon.Mellaren.DocModel
{
    /// <summary>
    /// Container for node APIs.
    /// </summary>
    public readonly struct NodeAPI
    {
        readonly Document m_document;

        internal NodeAPI(
            Document document)
        {
        }

        /// <summary>
        /// Gets the capacity of allocated child nodes.
        /// </summary>
        public int AllocatedCount { get => 0; }
    }
}
