using System.Diagnostics.CodeAnalysis;

namespace Moon.Mellaren.DocModel
{
    /// <summary>
    /// Extension methods for <see cref="Node"/>
    /// </summary>
    public static class NodeExtensions
    {
        internal static bool HasType(this NodeKind kind) => false;
        internal static bool IsInTypeInstanceList(this NodeKind kind) => false;

        /// <summary>
        /// Gets if the node could be referenced by another node
        /// </summary>
        /// <param name="kind">The kind of this node</param>
        internal static bool CanBeReferenced(this NodeKind kind) => false;

        /// <summary>
        /// Gets if the node can have child nodes.
        /// </summary>
        /// <param name="kind">The kind of this node</param>
        internal static bool CanHaveChildren(this NodeKind kind) => false;

        /// <summary>
        /// Gets the enum value of an unsigned integral value node
        /// </summary>
        /// <param name="this"></param>
        public static Node.EnumValue EnumValue(
            this ref Node @this) => default;

        /// <summary>
        /// Gets the value of the node
        /// </summary>
        /// <param name="this"></param>
        public static Node.WellKnownValue Value(
            this ref Node @this) => default;

        /// <summary>
        /// Returns collection referring to child nodes of this node.
        /// </summary>
        /// <param name="this">The node.</param>
        /// <returns>The collection.</returns>
        public static Node.ChildCollection Children(
            this ref Node @this) => default;

        /// <summary>
        /// Gets the value of a node
        /// </summary>
        public static Node.WellKnownValue InitValue(this ref Node node) => default;

        /// <summary>
        /// Gets the enum value of a node
        /// </summary>
        public static Node.EnumValue InitEnum(
            this ref Node node,
            ref TypeDefinition type) => default;
    }
}
