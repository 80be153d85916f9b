namespace System.Runtime.CompilerServices;

/// <summary>
/// Allows capturing of the expressions passed to a method.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter, Inherited = false, AllowMultiple = false)]
sealed class CallerArgumentExpressionAttribute(string parameterName) : Attribute {
	/// <summary>
	/// Gets the name of the targeted parameter.
	/// </summary>
	public string ParameterName { get; } = parameterName;
}
