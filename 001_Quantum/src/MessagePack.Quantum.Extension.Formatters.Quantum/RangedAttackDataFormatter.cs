/*
 * Encodes RangedAttackData as a three-element MessagePack array of its action list, its baked data
 * object and an Int32 actions length, each handled by the resolver's formatter for its type. The
 * baked data has its own two-boolean formatter in this set and is nested here as element 1.
 * Deserialize returns null for nil, reads by index, skips extras, and builds the object through
 * its constructor.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RangedAttackDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RangedAttackData>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RangedAttackData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null object produces just a nil marker.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Three elements, matching the writes below and cases 0 to 2 in Deserialize.
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 3);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.ActionList>().Serialize(ref bytes, offset, value.RangedAttackActions, formatterResolver);
            // bakedData is written as a nested value; RangedAttackData_BakedDataFormatter writes
            // nil for a null BakedData, which then sits inside this array.
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.RangedAttackData.BakedData>().Serialize(ref bytes, offset, value.bakedData, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<Int32>().Serialize(ref bytes, offset, value.ActionsLength, formatterResolver);
            return offset - startOffset;
        }

        public global::Quantum.RangedAttackData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // Missing positions keep these defaults. A header of 1 leaves __BakedData__ at its
            // default and ActionsLength at 0.
            global::Quantum.ActionList __RangedAttackActions__ = default(global::Quantum.ActionList);
            global::Quantum.RangedAttackData.BakedData __BakedData__ = default(global::Quantum.RangedAttackData.BakedData);
            Int32 __ActionsLength__ = default(Int32);
            
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __RangedAttackActions__ = formatterResolver.GetFormatterWithVerify<global::Quantum.ActionList>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __BakedData__ = formatterResolver.GetFormatterWithVerify<global::Quantum.RangedAttackData.BakedData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __ActionsLength__ = formatterResolver.GetFormatterWithVerify<Int32>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                // Each element's size is added to offset before the next index is read.
                offset += readSize;
            }

            // The total bytes of the array, header included.
            readSize = offset - startOffset;
            return new global::Quantum.RangedAttackData(__RangedAttackActions__, __BakedData__, __ActionsLength__);
        }
    }

}
