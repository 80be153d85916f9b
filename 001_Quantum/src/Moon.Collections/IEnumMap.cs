namespace Moon.Collections
{
	/// <summary>A map keyed by the values of an enum, as <c>EnumMapFormatter</c> writes it.</summary>
	public interface IEnumMap
	{
	}
}
