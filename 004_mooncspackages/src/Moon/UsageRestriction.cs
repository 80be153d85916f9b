using System;

namespace Moon
{
    /// <summary>
    /// Marks how a type may be used (read by analyzers; no effect at run time).
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class UsageRestrictionAttribute : Attribute
    {
        /// <summary>
        /// Set from the constructor argument only. Several attributes may stack on one target.
        /// </summary>
        public readonly UsageRestrictionFlags Flags;

        public UsageRestrictionAttribute(UsageRestrictionFlags flags)
        {
            Flags = flags;
        }
    }

    [Flags]
    public enum UsageRestrictionFlags
    {
        /// <summary>
        /// Each flag is a separate bit, so flags combine with |.
        /// </summary>
        NoValueParameter = 1 << 0,
        NoOutParameters = 1 << 1,
        LocalMustBeDisposed = 1 << 2,
        MustUseReturnValue = 1 << 3,
        MustDispose = 1 << 4,
        ReadOnly = 1 << 5,
        /// <summary>
        /// Readonly is an alias with the same value as ReadOnly.
        /// </summary>
        Readonly = ReadOnly,
        UseInHeapMemory = 1 << 6,
        UseAtStaticLifetime = 1 << 7,
        ValueType = 1 << 8,
        Internal = 1 << 9,
        Copy = 1 << 10,
        Dispose = 1 << 11,
        RefArgument = 1 << 12,
        Deserialize = 1 << 13,
        Serialize = 1 << 14,
        /// <summary>
        /// Covers bits 0 to 14. A flag at 1 &lt;&lt; 15 or above would also need AllMask raised.
        /// </summary>
        AllMask = (1 << 15) - 1,
        All = AllMask,
    }

    /// <summary>
    /// Marks a stack-only delegate struct (SAction, SFunc, SComparer).
    /// </summary>
    [AttributeUsage(AttributeTargets.Struct)]
    public sealed class StackDelegateMarkerAttribute : Attribute
    {
    }
}
