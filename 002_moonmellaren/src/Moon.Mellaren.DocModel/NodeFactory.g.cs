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
            Document = document;
            m_parent = parent;
        }

        /// <summary>
        /// Initializes the current node as a <see cref="NodeKind.Value"/> node.
        /// </summary>
        public Node.WellKnownValue Value() => Next().InitValue();

        /// <summary>
        /// Initializes the current node as a <see cref="NodeKind.Enum"/> node.
        /// </summary>
        public Node.EnumValue Enum(
            TypeDefinitionRef type) => Enum(ref type.TypeDef);

        /// <summary>
        /// Initializes the current node as a <see cref="NodeKind.Enum"/> node.
        /// </summary>
        public Node.EnumValue Enum(
            ref TypeDefinition type
            ) => Next().InitEnum(ref type);

        /// <summary>
        /// Initializes the current node as an array
        /// (a <see cref="NodeKind.Array"/> node).
        /// </summary>
        /// <returns>The factory to create the first child node</returns>
        public NodeFactory Array(
            TypeReference type) => Init(NodeKind.Array, Node.Type.Sequence, type.ToRaw());

        /// <summary>
        /// Initializes the current node as an "instance of a type" node
        /// (a <see cref="NodeKind.Reference"/> node).
        /// </summary>
        /// <param name="type">The type of the instance</param>
        public NodeFactory Instance(
            TypeReference type) => Init(NodeKind.Reference, Node.Type.Typed, type.ToRaw());

        /// <summary>
        /// Initializes the current node as an "object" node
        /// (a <see cref="NodeKind.Object"/> node).
        /// </summary>
        /// <param name="type">The type of the object</param>
        public NodeFactory Object(
            TypeReference type) => Init(NodeKind.Object, Node.Type.Typed, type.ToRaw());

        /// <summary>
        /// Initializes the current node as an "object" node
        /// (a <see cref="NodeKind.BaseObject"/> node).
        /// </summary>
        /// <param name="type">The type of the base object</param>
        public NodeFactory BaseObject(
            TypeReference type) => Init(NodeKind.BaseObject, Node.Type.Typed, type.ToRaw());

        /// <summary>
        /// Initializes the current node as a <see cref="NodeKind.Composite"/> node.
        /// </summary>
        /// <param name="type">The type of the composite</param>
        public NodeFactory Composite(
            TypeReference type) => Init(NodeKind.Composite, Node.Type.Typed, type.ToRaw());

        /// <summary>
        /// Initializes the current node as a sequence node
        /// (a <see cref="NodeKind.Sequence"/> node).
        /// </summary>
        /// <returns>The factory to create the first child node</returns>
        public NodeFactory Sequence() => Init(NodeKind.Sequence, Node.Type.Sequence, default);

        /// <summary>
        /// Initializes the current node as a map node
        /// (a <see cref="NodeKind.Map"/> node).
        /// </summary>
        /// <returns>The factory to create the first child node</returns>
        public NodeFactory Map() => Init(NodeKind.Map, Node.Type.Map, default);

        // Initializes the current node; an instance of a type gets one blank child per member, which its factory fills in order.
        NodeFactory Init(NodeKind kind, Node.Type nodeType, TypeReference.Raw type)
        {
            var memberCount = kind.IsInTypeInstanceList() ? type.TypeDef.Fields.Count : 0;
            ref var node = ref Next();
            (node.Kind, node.NodeType, node.TypeReference) = (kind, nodeType, type);
            if (memberCount > 0)
                (node.Child, node.ChildCount) = (Document.AllocateChildren(memberCount, default, node.Location), (uint)memberCount);
            return new NodeFactory(Document, node.Location);
        }

        // The current node: the root, the parent's first blank child, or a new child after its last.
        ref Node Next()
        {
            if (m_parent.IsEmpty)
                return ref Document.AllocateNode();

            ref var parent = ref Document[m_parent];
            var last = new NodeIndex();
            for (var index = parent.Child; !index.IsEmpty; last = index, index = Document[index].Next)
            {
                if (Document[index].Kind == NodeKind.Blank)
                    return ref Document[index];
            }

            ref var node = ref Document[Document.AllocateChildren(1, default, m_parent)];
            if (last.IsEmpty)
                parent.Child = node.Location;
            else
                Document[last].Next = node.Location;
            parent.ChildCount++;
            return ref node;
        }
    }
}
