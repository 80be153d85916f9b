namespace System.Runtime.CompilerServices;

/// <summary>
/// Indicates that compiler support for a particular feature is required for the location where this attribute is applied.
/// </summary>
/// <remarks>
/// Creates a new instance of the <see cref="CompilerFeatureRequiredAttribute"/> type.
/// </remarks>
/// <param name="featureName">The name of the compiler feature.</param>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
sealed class CompilerFeatureRequiredAttribute(string featureName) : Attribute {
	/// <summary>
	/// The <see cref="CompilerFeatureRequiredAttribute"/> name used to indicate support for required members.
	/// </summary>
	public const string RequiredMembers = nameof(RequiredMembers);

	/// <summary>
	/// The <see cref="CompilerFeatureRequiredAttribute"/> name used to indicate support for ref structures.
	/// </summary>
	public const string RefStructs = nameof(RefStructs);

	/// <summary>
	/// Gets the name of the compiler feature.
	/// </summary>
	public string FeatureName { get; } = featureName;

	/// <summary>
	/// If true, the compiler can choose to allow access to the location where this attribute is applied i.f.f. it does not use the feature identified by <see cref="FeatureName"/>.
	/// </summary>
	public bool IsOptional {
		// This defaults to false, which means a compiler without the feature must not allow use of
		// the marked location. Because the accessor is init, it can only be set during
		// construction, such as in an initializer.
		get;
		init;
	}
}
