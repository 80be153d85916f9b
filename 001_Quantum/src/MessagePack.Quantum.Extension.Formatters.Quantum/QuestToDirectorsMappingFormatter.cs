/*
 * Writes a QuestToDirectorsMapping as a four-element MessagePack array of AssetGuid values and
 * reads it back. The four guids are the quest data config, the runtime config, the rule section
 * datum and the multi-cell map data. One AssetGuid formatter from the resolver encodes all of
 * them, so only their position tells them apart. Deserialize returns null on nil, fills each guid
 * by index, skips any extra elements, and hands the four values to the constructor.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuestToDirectorsMappingFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuestToDirectorsMapping>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuestToDirectorsMapping value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null mapping is written as one nil marker, which Deserialize recognises with
            // IsNil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 4);
            // Every element has the same type, so reordering these writes would still deserialize
            // without error but would put each guid into the wrong member. The switch in
            // Deserialize must be changed in step.
            offset += formatterResolver.GetFormatterWithVerify<AssetGuid>().Serialize(ref bytes, offset, value.QuestDataConfigGuid, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<AssetGuid>().Serialize(ref bytes, offset, value.QuestRuntimeConfigGuid, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<AssetGuid>().Serialize(ref bytes, offset, value.QuestRuleSectionDatumGuid, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<AssetGuid>().Serialize(ref bytes, offset, value.MultiCellMapData, formatterResolver);
            return offset - startOffset;
        }

        public global::Quantum.QuestToDirectorsMapping Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // All four locals start at default(AssetGuid), which is what a guid keeps when the
            // incoming array is shorter than four.
            AssetGuid __QuestDataConfigGuid__ = default(AssetGuid);
            AssetGuid __QuestRuntimeConfigGuid__ = default(AssetGuid);
            AssetGuid __QuestRuleSectionDatumGuid__ = default(AssetGuid);
            AssetGuid __MultiCellMapData__ = default(AssetGuid);
            
            // The case number is the element's position in the array, not a key stored in the
            // data, which is why order carries all the meaning here.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __QuestDataConfigGuid__ = formatterResolver.GetFormatterWithVerify<AssetGuid>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __QuestRuntimeConfigGuid__ = formatterResolver.GetFormatterWithVerify<AssetGuid>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __QuestRuleSectionDatumGuid__ = formatterResolver.GetFormatterWithVerify<AssetGuid>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 3:
                        __MultiCellMapData__ = formatterResolver.GetFormatterWithVerify<AssetGuid>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Positions 4 and above are skipped with ReadNextBlock.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // readSize is set to the span of the whole array so a caller can continue after it.
            readSize = offset - startOffset;
            return new global::Quantum.QuestToDirectorsMapping(__QuestDataConfigGuid__, __QuestRuntimeConfigGuid__, __QuestRuleSectionDatumGuid__, __MultiCellMapData__);
        }
    }

}
