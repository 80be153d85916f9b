/*
 * Declares five empty structs; none has fields, methods or behaviour.
 */
namespace Moon.Profiling
{
    public struct Duration { }

    public struct DurationAndCount { }

    public struct Counter { }

    public struct MemorySize { }

    public struct TimePoint { }
}
