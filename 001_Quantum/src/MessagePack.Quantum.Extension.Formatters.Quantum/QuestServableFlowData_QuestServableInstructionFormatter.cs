/*
 * Encodes a QuestServableInstruction as a two-element MessagePack array: the list of
 * ServableMethodIdentity values to call when opening, then the list of flow decorators. Both lists
 * are written and read by formatters from the resolver. This is the element type of the list that
 * the QuestServableFlowData formatter writes. Deserialize returns null for nil, reads elements by
 * index in Serialize's order, ignores any extra elements, and passes both lists to the
 * constructor.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuestServableFlowData_QuestServableInstructionFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuestServableFlowData.QuestServableInstruction>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuestServableFlowData.QuestServableInstruction value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Null becomes a nil marker. Deserialize checks for it before reading a header, so a
            // null instruction round-trips as null.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 2);
            // Deserialize relies on index 0 holding the opening methods and index 1 the
            // decorators. Swapping these two writes without swapping the cases would misread the
            // stored data.
            offset += formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::Quantum.ServableMethodIdentity>>().Serialize(ref bytes, offset, value.MethodsToCallWhenOpening, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::Quantum.QuestServableFlowData.QuestServableInstruction.QuestServableDecorator>>().Serialize(ref bytes, offset, value.FlowDecorators, formatterResolver);
            return offset - startOffset;
        }

        public global::Quantum.QuestServableFlowData.QuestServableInstruction Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            System.Collections.Generic.List<global::Quantum.ServableMethodIdentity> __MethodsToCallWhenOpening__ = default(System.Collections.Generic.List<global::Quantum.ServableMethodIdentity>);
            System.Collections.Generic.List<global::Quantum.QuestServableFlowData.QuestServableInstruction.QuestServableDecorator> __FlowDecorators__ = default(System.Collections.Generic.List<global::Quantum.QuestServableFlowData.QuestServableInstruction.QuestServableDecorator>);
            
            // Each case passes offset to a nested formatter and gets back that element's byte
            // count in readSize, which is then added to offset. An index of 2 or more is skipped
            // whole by ReadNextBlock.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __MethodsToCallWhenOpening__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::Quantum.ServableMethodIdentity>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __FlowDecorators__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::Quantum.QuestServableFlowData.QuestServableInstruction.QuestServableDecorator>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // The returned size spans the header and all elements, which is how far a caller must
            // advance.
            readSize = offset - startOffset;

            // Any list not present in the array reaches the constructor as null, its default.
            var ____result = new global::Quantum.QuestServableFlowData.QuestServableInstruction(__MethodsToCallWhenOpening__, __FlowDecorators__);
            return ____result;
        }
    }

}
