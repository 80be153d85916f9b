namespace Moon.Mellaren;

/// <summary>
/// Contains constants for the purposes of serialization.
/// </summary>
static class Constants {
	/// <summary>
	/// The version of the binary serialization format.
	/// </summary>
	public const byte BinaryFileFormatVersion = 2;

	/// <summary>
	/// The version of the textual serialization format.
	/// </summary>
	public const byte TextFileFormatVersion = 1;

	/// <summary>
	/// The amount of bytes to reserve at the start of the file for the header.
	/// </summary>
	/// <remarks>This needs to be kept in sync with <see cref="Document.AdvanceToContentOffset"/>.</remarks>
	public const int HeaderSize = 24;

	/// <summary>
	/// The minimum metadata size, with zero type definitions and zero versions.
	/// </summary>
	/// <remarks>This needs to be kept in sync with two places:
	/// - <see cref="Document.AdvanceToMetadataOffset"/>, which retrieves the value from the file; and
	/// - <see cref="Document.Load"/>, which sets the record count to be equal to the file size.
	/// </remarks>
	public const int MinimumMetadataSize = 1 + GuidSize;

	/// <summary>
	/// The minimum content size, with zero root nodes.
	/// </summary>
	/// <remarks>This needs to be kept in sync with <see cref="Document.AdvanceToTypesOffset"/>, which retrieves the value from the file.</remarks>
	public const int MinimumContentSize = 1;

	/// <summary>
	/// The minimum type definition size, with one version definition, a composite layout with zero fields, and zero members.
	/// </summary>
	/// <remarks>This is used by <see cref="Document.Load"/>, when checking the file size.</remarks>
	public const int MinimumTypeDescriptionSize = 28;

	/// <summary>
	/// The minimum size of a <see cref="TypeReference"/>, if only known types are to be stored.
	/// </summary>
	/// <remarks>This is used by <see cref="Document.Load"/>, when checking the file size.</remarks>
	public const int MinimumTypeRefSize = 1;

	/// <summary>
	/// The minimum size of a <see cref="RecordDescription"/>.
	/// </summary>
	/// <remarks>This is used by <see cref="Document.Load"/>, when checking the file size.</remarks>
	public const int MinimumRecordDescriptionSize = 2;

	/// <summary>
	/// The minimum size of a <see cref="FieldDescription"/>.
	/// </summary>
	/// <remarks>This is used by <see cref="Document.Load"/>, when checking the file size.</remarks>
	public const int MinimumFieldDescriptionSize = 2 + MinimumTypeRefSize;

	/// <summary>
	/// The minimum size of a <see cref="VariantDescription"/>.
	/// </summary>
	/// <remarks>This is used by <see cref="Document.Load"/>, when checking the file size.</remarks>
	public const int MinimumVariantDescriptionSize = 2 + sizeof(byte);

	/// <summary>
	/// The size of a serialized guid, in bytes.
	/// </summary>
	public const int GuidSize = 16;

	/// <summary>
	/// The minimum possible file size.
	/// </summary>
	public const int MinimumFileSize = HeaderSize + MinimumContentSize + MinimumMetadataSize;

	/// <summary>
	/// Gets the last well-known type.
	/// </summary>
	public const WellKnownType LastWellKnownType = WellKnownType.AssetGuid;
}
