using System;
using System.Diagnostics.CodeAnalysis;

namespace Moon.Mellaren.DocModel
{
    /// <summary>
    /// Represents a factory allowing to easily fills <see cref="Node"/> instances.
    /// </summary>
    public readonly ref struct NodeFactory
    {
        /// <summary>
        /// Gets the document containing this node.
        /// </summary>
        public readonly Document Document;

        readonly NodeIndex m_parent;

        internal NodeFactory(
            Document document,
            NodeIndex parent)
        {
        }

        /// <summary>
        /// Initializes the current node as a <see cref="NodeKind.Value"/> node.
        /// </summary>
        public Node.WellKnownValue Value() => default;

        /// <summary>
        /// Initializes the current node as a <see cref="NodeKind.EnumValue"/> node.
        /// </summary>
        public Node.EnumValue Enum(
            TypeDefinitionRef type) => default;

        /// <summary>
        /// Initializes the current node as a <see cref="NodeKind.EnumValue"/> node.
        /// </summary>
        public Node.EnumValue Enum(
            ref TypeDefinition type
            ) => default;

        /// <summary>
        /// Initializes the current node as an array
        /// (a <see cref="NodeKind.Array"/> node).
        /// </summary>
        /// <returns>The factory to create the first child node</returns>
        public NodeFactory Array(
            TypeReference type) => default;

        /// <summary>
        /// Initializes the current node as an "instance of a type" node
        /// (a <see cref="NodeKind.Instance"/> node).
        /// </summary>
        /// <param name="type">The type of the instance</param>
        public NodeFactory Instance(
            TypeReference type) => default;

        /// <summary>
        /// Initializes the current node as an "object" node
        /// (a <see cref="NodeKind.Object"/> node).
        /// </summary>
        /// <param name="type">The type of the object</param>
        public NodeFactory Object(
            TypeReference type) => default;

        /// <summary>
        /// Initializes the current node as an "object" node
        /// (a <see cref="NodeKind.BaseObject"/> node).
        /// </summary>
        /// <param name="type">The type of the base object</param>
        public NodeFactory BaseObject(
            TypeReference type) => default;

        /// <summary>
        /// Initializes the current node as a <see cref="NodeKind.Composite"/> node.
        /// </summary>
        /// <param name="type">The type of the composite</param>
        public NodeFactory Composite(
            TypeReference type) => default;

        /// <summary>
        /// Initializes the current node as a sequence node
        /// (a <see cref="NodeKind.Sequence"/> node).
        /// </summary>
        /// <returns>The factory to create the first child node</returns>
        public NodeFactory Sequence() => default;

        /// <summary>
        /// Initializes the current node as a map node
        /// (a <see cref="NodeKind.Map"/> node).
        /// </summary>
        /// <returns>The factory to create the first child node</returns>
        public NodeFactory Map() => default;
    }
}
