// ReSharper disable once CheckNamespace
namespace System.Diagnostics.CodeAnalysis;

/// <summary>Specifies that the method or property will ensure that the listed field and property members have non-<see langword="null" /> values.</summary>
[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
sealed class MemberNotNullAttribute : Attribute {
	/// <summary>
	/// The compiler finds this attribute by its full name, so the namespace must stay
	/// System.Diagnostics.CodeAnalysis.
	/// </summary>
	private readonly string[] m_members;

	/// <summary>Initializes the attribute with the list of field and property members.</summary>
	/// <param name="members">The list of members</param>
	public MemberNotNullAttribute(params string[] members) {
		// The array is stored as passed, not copied, and Members returns this same array. Calling
		// with no names gives an empty array, not null.
		m_members = members;
	}

	/// <summary>Gets field or property member names.</summary>
	public string[] Members => m_members;
}

/// <summary>Specifies that the method or property will ensure that the listed field and property members have non-<see langword="null" /> values when returning with <see langword="true" />.</summary>
[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
sealed class MemberNotNullWhenAttribute : Attribute {
	/// <summary>
	/// The listed members are promised non-null only when the method returns this value. The other
	/// result promises nothing.
	/// </summary>
	private readonly bool m_returnValue;
	private readonly string[] m_members;

	/// <summary>Initializes the attribute with the specified return value condition and a field or property member.</summary>
	/// <param name="returnValue">The return value condition. If the method returns this value, the associated parameter will not be <see langword="null" />.</param>
	/// <param name="members">The list of members</param>
	public MemberNotNullWhenAttribute (bool returnValue, params string[] members) {
		m_returnValue = returnValue;
		m_members = members;
	}

	/// <summary>Gets the return value condition.</summary>
	public bool ReturnValue => m_returnValue;

	/// <summary>Gets field or property member names.</summary>
	public string[] Members => m_members;

}
