/*
 * A value that pairs a type Guid with a uint version, used by the migration graph to name
 * revisions.
 */
using System;
using System.Runtime.CompilerServices;

namespace Moon.Mellaren.Migrations;

public readonly struct Revision(Guid type, uint version) : IEquatable<Revision>
{
    public readonly Guid Type = type;
    public readonly uint Version = version;

    public override string ToString()
    {
        return $"{Type}-{Version}";
    }

    /// <summary>
    /// Two revisions are equal only when both the Guid and the version match, and the hash code
    /// combines both, so revisions work as dictionary keys.
    /// </summary>
    public bool Equals(Revision other) { return Type.Equals(other.Type) && Version == other.Version; }
    public override bool Equals(object obj) { return obj is Revision other && Equals(other); }
    public override int GetHashCode() { return HashCode.Combine(Type, Version); }

    public static bool operator ==(Revision left, Revision right) { return left.Equals(right); }
    public static bool operator !=(Revision left, Revision right) { return !left.Equals(right); }
}
