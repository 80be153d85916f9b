/*
 * Serializes RangedAttackData.BakedData as a two-element MessagePack array of its Locked and
 * RefilledToday flags, written and read directly as booleans. A null object is written as nil and
 * read back as null. Deserialize reads by position, leaves a missing flag false, skips any extra
 * elements, and passes both flags to the constructor.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RangedAttackData_BakedDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RangedAttackData.BakedData>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RangedAttackData.BakedData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null object is written as one nil marker, which the IsNil branch in Deserialize
            // recognises.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 2);
            // Locked is index 0 and RefilledToday index 1. Because both are booleans, swapping
            // these writes without swapping the cases in Deserialize would exchange the flags
            // without any error.
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.Locked);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.RefilledToday);
            return offset - startOffset;
        }

        public global::Quantum.RangedAttackData.BakedData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            Boolean __Locked__ = default(Boolean);
            Boolean __RefilledToday__ = default(Boolean);
            
            // With a header of 1, RefilledToday stays false; with a header of 3, the third element
            // is skipped by ReadNextBlock.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __Locked__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 1:
                        __RefilledToday__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // The size of the whole array, header included.
            readSize = offset - startOffset;
            return new global::Quantum.RangedAttackData.BakedData(__Locked__, __RefilledToday__);
        }
    }

}
