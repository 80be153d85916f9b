/*
 * Round-trips RandomActionData through a four-element MessagePack array: two ActionList values, an
 * FP duration and an Int32 count of remaining actions, all handled by resolver formatters.
 * Deserialize returns null for nil, reads positions 0 to 3 into default-initialised locals, skips
 * any beyond, and calls the four-argument constructor.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Photon.Deterministic;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RandomActionDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RandomActionData>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RandomActionData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Nil is the one case that is written without an array header.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The header count 4 equals the number of writes below and bounds the reader's loop.
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 4);
            // The two action lists share a type, so only their order, RandomActions then
            // ActionPickUpEnd, keeps them apart, and cases 0 and 1 in Deserialize depend on it.
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.ActionList>().Serialize(ref bytes, offset, value.RandomActions, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.ActionList>().Serialize(ref bytes, offset, value.ActionPickUpEnd, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.Duration, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<Int32>().Serialize(ref bytes, offset, value.ActionsLeft, formatterResolver);
            return offset - startOffset;
        }

        public global::Quantum.RandomActionData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // These defaults remain for absent positions. With a header of 2, Duration is
            // default(FP) and ActionsLeft is 0.
            global::Quantum.ActionList __RandomActions__ = default(global::Quantum.ActionList);
            global::Quantum.ActionList __ActionPickUpEnd__ = default(global::Quantum.ActionList);
            FP __Duration__ = default(FP);
            Int32 __ActionsLeft__ = default(Int32);
            
            // offset advances by each element's reported size, keeping the read position on
            // element boundaries.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __RandomActions__ = formatterResolver.GetFormatterWithVerify<global::Quantum.ActionList>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __ActionPickUpEnd__ = formatterResolver.GetFormatterWithVerify<global::Quantum.ActionList>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __Duration__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 3:
                        __ActionsLeft__ = formatterResolver.GetFormatterWithVerify<Int32>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Any position past 3 is skipped whole.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // readSize is replaced by the size of the whole array.
            readSize = offset - startOffset;
            return new global::Quantum.RandomActionData(__RandomActions__, __ActionPickUpEnd__, __Duration__, __ActionsLeft__);
        }
    }

}
