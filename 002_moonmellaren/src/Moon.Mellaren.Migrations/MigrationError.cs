namespace Moon.Mellaren.Migrations;

/// <summary>
/// Describes errors that can occur during a migration.
/// </summary>
public enum MigrationErrorKind {
	/// <summary>
	/// The serialized document's version is too low to perform a migration.
	/// </summary>
	DocumentVersionTooLow,

	/// <summary>
	/// The serialized document's version is too high to perform a migration.
	/// </summary>
	DocumentVersionTooHigh,

	/// <summary>
	/// An unhandled exception was thrown inside of a migration.
	/// Please report these as they are likely a bug in the migration, or the game.
	/// </summary>
	UnhandledException,

	/// <summary>
	/// The example migration ordering was inconsistent with the migration graph.
	/// </summary>
	InconsistentMigrationOrder,

	/// <summary>
	/// The version from which the current migration is expected to execute from is higher than the version of the loaded types.
	/// </summary>
	LoadedVersionExceedsGraphVersion,

	/// <summary>
	/// The source type defined in the migration is a record, but the original type does not currently exist in the loaded types.
	/// </summary>
	ExtraneousSourceType,

	/// <summary>
	/// The target type defined in the migration is a record, but the original type does not currently exist in the loaded types.
	/// </summary>
	MissingTargetType,

	/// <summary>
	/// The type kind of a record was changed and the migration is missing a conversion.
	/// </summary>
	TypeKindChanged,

	/// <summary>
	/// The type parameter count of a record was changed and the migration is missing a conversion.
	/// </summary>
	TypeParameterCountChanged,

	/// <summary>
	/// The metadata of an enum was changed and the migration is missing a conversion.
	/// </summary>
	EnumMetadataChanged,

	/// <summary>
	/// The migration is attempting to convert between two sets of members that do not coexist according to their type kind.
	/// </summary>
	IncompatibleMembers,

	/// <summary>
	/// A migration was requested for a type property that does not exist for the target type.
	/// </summary>
	/// <remarks>
	/// Example: This issue arises when a request is made to delete a member field using a migration,
	/// but the field itself doesn't exist within the specified target type.
	/// </remarks>
	MigrationDoesNotApplyToTypeKind,

	/// <summary>
	/// A requested operation on a field for migration purposes could not be executed because
	/// the specified field does not exist.
	/// </summary>
	FieldDoesNotExist,

	/// <summary>
	/// A change of type kind is requested, but the migration of the data type is not supported,
	/// because types such as Enum, Value, ValueWithReferences and references types are not
	/// allowed to change their type in early game versions
	/// </summary>
	ChangeTypeNotSupported,

	/// <summary>
	/// A document has no root node to find the type to migrate from.
	/// </summary>
	CanNotFindRootType,

	/// <summary>
	/// The members matched up between the source and the target type are inconsistent.
	/// </summary>
	IntegrityError
}
