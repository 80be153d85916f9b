/*
 * Serializes RandolphGestureTutorialDirectorStrategyData as an eight-element MessagePack array of
 * AssetRef<LocalizationString> values: four prompt strings for dash, roll, quick attack and long
 * attack, then four success strings. Every element uses the same resolver formatter, so position
 * alone identifies each string. Deserialize returns null for nil, reads by index, skips surplus
 * elements, and passes the eight references to the constructor. The director formatter in this set
 * nests this array as its first element.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RandolphGestureTutorialDirectorStrategyDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RandolphGestureTutorialDirectorStrategyData>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RandolphGestureTutorialDirectorStrategyData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null strategy is written as nil, which the director's array then carries at its
            // index 0.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The header count of 8 must equal the number of writes below.
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 8);
            // The first four strings are in the order dash, roll, quick attack, long attack, but
            // the success strings follow as dash, roll, long attack, quick attack. Deserialize's
            // cases use the same order, and because all eight share one type, a mismatch would
            // pass silently.
            offset += formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Serialize(ref bytes, offset, value.DashString, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Serialize(ref bytes, offset, value.RollString, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Serialize(ref bytes, offset, value.QuickAttackString, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Serialize(ref bytes, offset, value.LongAttackString, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Serialize(ref bytes, offset, value.SuccessfulDashString, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Serialize(ref bytes, offset, value.SuccessfulRollString, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Serialize(ref bytes, offset, value.SuccessfulLongAttackString, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Serialize(ref bytes, offset, value.SuccessfulQuickAttackString, formatterResolver);
            return offset - startOffset;
        }

        public global::Quantum.RandolphGestureTutorialDirectorStrategyData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // Every reference starts at default(AssetRef<LocalizationString>) and keeps it for any
            // position the array lacks, for instance the last four when the header is 4.
            AssetRef<LocalizationString> __DashString__ = default(AssetRef<LocalizationString>);
            AssetRef<LocalizationString> __RollString__ = default(AssetRef<LocalizationString>);
            AssetRef<LocalizationString> __QuickAttackString__ = default(AssetRef<LocalizationString>);
            AssetRef<LocalizationString> __LongAttackString__ = default(AssetRef<LocalizationString>);
            AssetRef<LocalizationString> __SuccessfulDashString__ = default(AssetRef<LocalizationString>);
            AssetRef<LocalizationString> __SuccessfulRollString__ = default(AssetRef<LocalizationString>);
            AssetRef<LocalizationString> __SuccessfulLongAttackString__ = default(AssetRef<LocalizationString>);
            AssetRef<LocalizationString> __SuccessfulQuickAttackString__ = default(AssetRef<LocalizationString>);
            
            // Each case forwards offset to the shared formatter and advances by the size it
            // reports in readSize.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __DashString__ = formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __RollString__ = formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __QuickAttackString__ = formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 3:
                        __LongAttackString__ = formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 4:
                        __SuccessfulDashString__ = formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 5:
                        __SuccessfulRollString__ = formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 6:
                        __SuccessfulLongAttackString__ = formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 7:
                        __SuccessfulQuickAttackString__ = formatterResolver.GetFormatterWithVerify<AssetRef<LocalizationString>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Indices 8 and above are skipped without being read.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // The final size covers the header and every element, whether read or skipped.
            readSize = offset - startOffset;
            // The locals are passed to the constructor by position, so if its parameters are
            // reordered this call must be changed to match.
            return new global::Quantum.RandolphGestureTutorialDirectorStrategyData(__DashString__, __RollString__, __QuickAttackString__, __LongAttackString__, __SuccessfulDashString__, __SuccessfulRollString__, __SuccessfulLongAttackString__, __SuccessfulQuickAttackString__);
        }
    }

}
