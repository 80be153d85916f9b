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
            m_document = document;
        }

        /// <summary>
        /// Gets the capacity of allocated child nodes.
        /// </summary>
        public int AllocatedCount { get => m_document.NodeCount; }

        /// <summary>
        /// Gets the root node of the content.
        /// </summary>
        public ref Node Root => ref m_document[m_document.RootIndex!.Value];

        /// <summary>
        /// Gets a factory that fills the root node of the content.
        /// </summary>
        public NodeFactory Factory => new(m_document, new NodeIndex());
    }
}
