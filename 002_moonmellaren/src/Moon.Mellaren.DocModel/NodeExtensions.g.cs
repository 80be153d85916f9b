using System.Diagnostics.CodeAnalysis;

namespace Moon.Mellaren.DocModel
{
    /// <summary>
    /// Extension methods for <see cref="Node"/>
    /// </summary>
    public static class NodeExtensions
    {
        internal static bool HasType(this NodeKind kind) => kind is not (NodeKind.Blank or NodeKind.Sequence or NodeKind.Map);
        internal static bool IsInTypeInstanceList(this NodeKind kind) => kind is NodeKind.Object or NodeKind.BaseObject or NodeKind.Composite;

        /// <summary>
        /// Gets if the node could be referenced by another node
        /// </summary>
        /// <param name="kind">The kind of this node</param>
        internal static bool CanBeReferenced(this NodeKind kind) => kind is NodeKind.Object or NodeKind.Array or NodeKind.Sequence or NodeKind.Map;

        /// <summary>
        /// Gets if the node can have child nodes.
        /// </summary>
        /// <param name="kind">The kind of this node</param>
        internal static bool CanHaveChildren(this NodeKind kind) => kind >= NodeKind.Array;

        /// <summary>
        /// Gets the enum value of an unsigned integral value node
        /// </summary>
        /// <param name="this"></param>
        public static Node.EnumValue EnumValue(
            this ref Node @this) => @this.Kind == NodeKind.Enum ? new(@this.Document, @this.Location)
                : throw DocumentException.IncorrectNode(@this.Location.ToRef(@this.Document), NodeKind.Enum);

        /// <summary>
        /// Gets the value of the node
        /// </summary>
        /// <param name="this"></param>
        public static Node.WellKnownValue Value(
            this ref Node @this) => @this.Kind == NodeKind.Value ? new(@this.Document, @this.Location)
                : throw DocumentException.IncorrectNode(@this.Location.ToRef(@this.Document), NodeKind.Value);

        /// <summary>
        /// Returns collection referring to child nodes of this node.
        /// </summary>
        /// <param name="this">The node.</param>
        /// <returns>The collection.</returns>
        public static Node.ChildCollection Children(
            this ref Node @this) => new(@this.Document, @this.Location);

        /// <summary>
        /// Gets the value of a node
        /// </summary>
        public static Node.WellKnownValue InitValue(this ref Node node)
        {
            (node.Kind, node.NodeType) = (NodeKind.Value, Node.Type.Value);
            return new(node.Document, node.Location);
        }

        /// <summary>
        /// Gets the enum value of a node
        /// </summary>
        public static Node.EnumValue InitEnum(
            this ref Node node,
            ref TypeDefinition type)
        {
            (node.Kind, node.NodeType, node.TypeReference) = (NodeKind.Enum, Node.Type.Typed, type.GetTypeReference());
            return new(node.Document, node.Location);
        }
    }
}
