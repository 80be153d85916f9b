using System;

namespace Moon.Mellaren;

/// <summary>
/// Marks a member that only its declaring type and the types named by <see cref="FriendAttribute"/> may use.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, Inherited = false)]
sealed class PrivateAttribute : Attribute {
}

/// <summary>
/// Names a type that may use the <see cref="PrivateAttribute"/> members of the marked type.
/// </summary>
[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
sealed class FriendAttribute(Type friend) : Attribute {
	/// <summary>
	/// AllowMultiple lets one type name several friends, each in its own attribute.
	/// </summary>
	public Type Friend { get; } = friend;
}
