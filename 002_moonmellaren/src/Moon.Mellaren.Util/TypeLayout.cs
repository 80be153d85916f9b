/*
 * Gives each fixed-size integer type its width in bytes, taken from sizeof: 1 for the 8-bit
 * layouts, 2 for 16-bit, 4 for 32-bit and 8 for 64-bit.
 */
namespace Moon.Mellaren.Util
{
    /// <summary>
    /// The in-memory layout of a primitive value.
    /// </summary>
    readonly struct TypeLayout
    {
        public static readonly TypeLayout Int8 = new(sizeof(sbyte));
        public static readonly TypeLayout UInt8 = new(sizeof(byte));
        public static readonly TypeLayout Int16 = new(sizeof(short));
        public static readonly TypeLayout UInt16 = new(sizeof(ushort));
        public static readonly TypeLayout Int32 = new(sizeof(int));
        public static readonly TypeLayout UInt32 = new(sizeof(uint));
        public static readonly TypeLayout Int64 = new(sizeof(long));
        public static readonly TypeLayout UInt64 = new(sizeof(ulong));

        /// <summary>
        /// Width in bytes; a default TypeLayout has 0.
        /// </summary>
        public readonly int Length;

        TypeLayout(int length)
        {
            Length = length;
        }
    }
}
