/*
 * Wraps an int index into interface implementations, treating any negative value as empty; the
 * parameterless constructor stores -1. The int constructor rejects negatives with
 * ArgumentException, and equality and hashing look only at Index.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Moon.Mellaren.DocModel;

[DebuggerDisplay("InterfaceImpl({Index})")]
internal struct InterfaceImplIndex : IEquatable<InterfaceImplIndex>
{
	internal int Index;

	/// <summary>
	/// default(InterfaceImplIndex) skips this constructor and holds 0, which IsEmpty treats as a
	/// real index, not an empty one.
	/// </summary>
	public InterfaceImplIndex()
	{
		Index = -1;
	}

	public InterfaceImplIndex(int index)
	{
		if (index < 0)
		{
			throw new ArgumentException(ArgumentMessages.IndexOutOfBounds, nameof(index));
		}

		Index = index;
	}

	public readonly bool IsEmpty => Index < 0;

	/// <summary>
	/// Yields the raw value, so an index from the parameterless constructor converts to -1.
	/// </summary>
	public static implicit operator int(InterfaceImplIndex index) => index.Index;

	public readonly bool Equals(InterfaceImplIndex other) => Index == other.Index;

	public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is InterfaceImplIndex index && Equals(index);

	public override readonly int GetHashCode() => Index.GetHashCode();

	public static bool operator ==(InterfaceImplIndex left, InterfaceImplIndex right) => left.Equals(right);

	public static bool operator !=(InterfaceImplIndex left, InterfaceImplIndex right) => !left.Equals(right);
}
