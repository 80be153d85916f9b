/*
 * Packs a RandolphGestureTutorialDirector into a six-element MessagePack array: its strategy data
 * object, an FP timer, and four Int32 counts of dashes, rolls, long attacks and quick attacks.
 * Each element goes through the resolver's formatter for its type. The strategy data type has its
 * own eight-element formatter in this set and is nested here as element 0. Deserialize returns
 * null for nil, reads elements by index into defaults, skips extras, and constructs the director
 * from all six values.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Photon.Deterministic;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RandolphGestureTutorialDirectorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RandolphGestureTutorialDirector>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RandolphGestureTutorialDirector value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Null is written as a single nil marker with no array header.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Six matches the writes that follow, and Deserialize uses it as the loop bound.
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 6);
            // The nested strategy data is written in full at index 0, so the timer and counts
            // start only after all of its bytes.
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.RandolphGestureTutorialDirectorStrategyData>().Serialize(ref bytes, offset, value.StrategyData, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.CurrentTimer, formatterResolver);
            // The four Int32 counts share one formatter and are told apart only by position, 2 to
            // 5 in Deserialize, so their order here must not change on its own.
            offset += formatterResolver.GetFormatterWithVerify<Int32>().Serialize(ref bytes, offset, value.TotalDashCount, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<Int32>().Serialize(ref bytes, offset, value.TotalRollCount, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<Int32>().Serialize(ref bytes, offset, value.TotalLongAttackCount, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<Int32>().Serialize(ref bytes, offset, value.TotalQuickAttackCount, formatterResolver);
            return offset - startOffset;
        }

        public global::Quantum.RandolphGestureTutorialDirector Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // The locals start at their defaults. A header of 2, for instance, leaves all four
            // counts at 0.
            global::Quantum.RandolphGestureTutorialDirectorStrategyData __StrategyData__ = default(global::Quantum.RandolphGestureTutorialDirectorStrategyData);
            FP __CurrentTimer__ = default(FP);
            Int32 __TotalDashCount__ = default(Int32);
            Int32 __TotalRollCount__ = default(Int32);
            Int32 __TotalLongAttackCount__ = default(Int32);
            Int32 __TotalQuickAttackCount__ = default(Int32);
            
            // readSize carries each element's length from the formatter back to the loop, which
            // adds it to offset.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __StrategyData__ = formatterResolver.GetFormatterWithVerify<global::Quantum.RandolphGestureTutorialDirectorStrategyData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __CurrentTimer__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __TotalDashCount__ = formatterResolver.GetFormatterWithVerify<Int32>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 3:
                        __TotalRollCount__ = formatterResolver.GetFormatterWithVerify<Int32>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 4:
                        __TotalLongAttackCount__ = formatterResolver.GetFormatterWithVerify<Int32>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 5:
                        __TotalQuickAttackCount__ = formatterResolver.GetFormatterWithVerify<Int32>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Elements at index 6 or later are skipped.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // The total span of the array, which an enclosing reader uses to move past this
            // object.
            readSize = offset - startOffset;
            return new global::Quantum.RandolphGestureTutorialDirector(__StrategyData__, __CurrentTimer__, __TotalDashCount__, __TotalRollCount__, __TotalLongAttackCount__, __TotalQuickAttackCount__);
        }
    }

}
