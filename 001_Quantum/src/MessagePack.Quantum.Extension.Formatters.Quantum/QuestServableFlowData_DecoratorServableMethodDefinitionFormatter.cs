/*
 * Round-trips a DecoratorServableMethodDefinition through a two-element MessagePack array: first
 * the ServableMethodIdentity, then the list of QuestServableDecorator entries, both handled by
 * formatters from the resolver. Deserialize reads them back by array index in the same order,
 * returns null for a nil marker, skips any elements beyond the second, and constructs the result
 * from the two values. The list's element type is the one
 * QuestServableFlowData_QuestServableInstruction_QuestServableDecoratorFormatter encodes, so
 * changes to that layout change this one as well.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuestServableFlowData_DecoratorServableMethodDefinitionFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuestServableFlowData.DecoratorServableMethodDefinition>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuestServableFlowData.DecoratorServableMethodDefinition value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null object costs a single nil marker, and the IsNil check in Deserialize turns it
            // back into null with readSize 1.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The header count 2 and the two writes below must agree. Adding a member means
            // raising the count and adding a matching case in Deserialize.
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 2);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.ServableMethodIdentity>().Serialize(ref bytes, offset, value.ServableMethodIdentity, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::Quantum.QuestServableFlowData.QuestServableInstruction.QuestServableDecorator>>().Serialize(ref bytes, offset, value.Decorators, formatterResolver);
            return offset - startOffset;
        }

        public global::Quantum.QuestServableFlowData.DecoratorServableMethodDefinition Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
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
            // Both locals start at their defaults, so a shorter array leaves the missing member at
            // default. For instance, a header of 1 yields a null decorator list.
            System.Collections.Generic.List<global::Quantum.QuestServableFlowData.QuestServableInstruction.QuestServableDecorator> __Decorators__ = default(System.Collections.Generic.List<global::Quantum.QuestServableFlowData.QuestServableInstruction.QuestServableDecorator>);
            
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __ServableMethodIdentity__ = formatterResolver.GetFormatterWithVerify<global::Quantum.ServableMethodIdentity>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __Decorators__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::Quantum.QuestServableFlowData.QuestServableInstruction.QuestServableDecorator>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Indices 2 and above are skipped with ReadNextBlock, whose return value
                        // is the size of the skipped element.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // Reset to the whole object's size, because the loop overwrote readSize for each
            // element.
            readSize = offset - startOffset;

            var ____result = new global::Quantum.QuestServableFlowData.DecoratorServableMethodDefinition(__ServableMethodIdentity__, __Decorators__);
            return ____result;
        }
    }

}
