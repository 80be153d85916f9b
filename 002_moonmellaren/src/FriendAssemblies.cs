// The game's generated Mellaren code (Moon.Mellaren.Generated and Moon.Mellaren.Migrations in Moon.Quantum.Serialization) reaches a
// document's type definitions the way Mellaren's own migrations do.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Moon.Quantum.Serialization")]
