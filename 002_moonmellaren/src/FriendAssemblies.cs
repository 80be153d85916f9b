// The game's generated Mellaren code (001_Quantum's Moon.Mellaren.Generated and Moon.Mellaren.Migrations) reaches a
// document's type definitions the way Mellaren's own migrations do.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Moon.Quantum.Serialization")]
