/*
 * Turns a QuestServableDecorator into a two-element MessagePack array of its
 * ServableMethodIdentity and its decorator AssetGuid, and back again. Its type is the element type
 * of the decorator lists written by the instruction and method-definition formatters of this set.
 * Both members go through formatters from the resolver. Deserialize reads them by position,
 * returns null for nil, and rebuilds the object through its constructor.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuestServableFlowData_QuestServableInstruction_QuestServableDecoratorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuestServableFlowData.QuestServableInstruction.QuestServableDecorator>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuestServableFlowData.QuestServableInstruction.QuestServableDecorator value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Nil marks a null decorator, and the matching IsNil branch below reports one byte
            // read.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The element count must equal the number of members written next, because readers
            // loop exactly that many times.
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 2);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.ServableMethodIdentity>().Serialize(ref bytes, offset, value.ServableMethodIdentity, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.AssetGuid>().Serialize(ref bytes, offset, value.DecoratorGuid, formatterResolver);
            return offset - startOffset;
        }

        public global::Quantum.QuestServableFlowData.QuestServableInstruction.QuestServableDecorator Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            global::Quantum.ServableMethodIdentity __ServableMethodIdentity__ = default(global::Quantum.ServableMethodIdentity);
            global::Quantum.AssetGuid __DecoratorGuid__ = default(global::Quantum.AssetGuid);
            
            // Index 0 is the method identity and index 1 the guid. A stream with three elements
            // has its third skipped by ReadNextBlock, and one with a single element leaves the
            // guid at default(AssetGuid).
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __ServableMethodIdentity__ = formatterResolver.GetFormatterWithVerify<global::Quantum.ServableMethodIdentity>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __DecoratorGuid__ = formatterResolver.GetFormatterWithVerify<global::Quantum.AssetGuid>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // Total bytes consumed, recomputed because the loop reused readSize for each element.
            readSize = offset - startOffset;

            var ____result = new global::Quantum.QuestServableFlowData.QuestServableInstruction.QuestServableDecorator(__ServableMethodIdentity__, __DecoratorGuid__);
            return ____result;
        }
    }

}
