/*
 * Converts RPGRegionData to and from a twelve-element MessagePack array of eleven FP values
 * followed by one bool. Every element, including the bool, is written and read through the
 * formatter the resolver returns for its type, not through direct MessagePackBinary calls.
 * Deserialize returns null for a nil marker, reads the positions into locals that start at their
 * defaults, steps over any extra elements, and passes all twelve values to the constructor. Eleven
 * consecutive elements share the FP type, so the position in the array is the only thing that
 * identifies each one, and the write order and the case numbers must be changed together.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Photon.Deterministic;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RPGRegionDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RPGRegionData>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RPGRegionData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null region writes only nil, and Deserialize maps that marker back to null with a
            // read size of 1.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The header must state 12, one for each write below, because the reader uses it as
            // its loop bound.
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 12);
            // Cases 0 to 10 in Deserialize take these FP values in the same sequence. Two swapped
            // lines would still read without error but would exchange the two values, for example
            // putting the boss health multiplier into the coma time multiplier.
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.NumberOfMonstersKilledMultiplier, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.HordeTimerInSecondsMultiplier, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.NumberOfDarksidePhasesMultiplier, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.HordeMonsterReductionMultiplier, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.TrapCoinDropMultiplier, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.ExtraMonstersAddDarkness, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.SecondBossTimerMultiplier, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.ThirdBossTimerMultiplier, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.ComaTimeMultiplier, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.BossHealthMultiplier, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.DarknessDecayMultiplier, formatterResolver);
            // The flag uses the resolver's bool formatter at index 11, and Deserialize reads it
            // the same way.
            offset += formatterResolver.GetFormatterWithVerify<bool>().Serialize(ref bytes, offset, value.MarkOfCooldownRemoved, formatterResolver);
            return offset - startOffset;
        }

        public global::Quantum.RPGRegionData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // These defaults remain for any index the array lacks. With a header of 11, for
            // example, all eleven FP values are read and only MarkOfCooldownRemoved stays false.
            FP __NumberOfMonstersKilledMultiplier__ = default(FP);
            FP __HordeTimerInSecondsMultiplier__ = default(FP);
            FP __NumberOfDarksidePhasesMultiplier__ = default(FP);
            FP __HordeMonsterReductionMultiplier__ = default(FP);
            FP __TrapCoinDropMultiplier__ = default(FP);
            FP __ExtraMonstersAddDarkness__ = default(FP);
            FP __SecondBossTimerMultiplier__ = default(FP);
            FP __ThirdBossTimerMultiplier__ = default(FP);
            FP __ComaTimeMultiplier__ = default(FP);
            FP __BossHealthMultiplier__ = default(FP);
            FP __DarknessDecayMultiplier__ = default(FP);
            bool __MarkOfCooldownRemoved__ = default(bool);
            
            // Each iteration hands offset to one formatter, receives the element's size in
            // readSize, and advances offset by it, so elements are consumed strictly in sequence.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __NumberOfMonstersKilledMultiplier__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __HordeTimerInSecondsMultiplier__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __NumberOfDarksidePhasesMultiplier__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 3:
                        __HordeMonsterReductionMultiplier__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 4:
                        __TrapCoinDropMultiplier__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 5:
                        __ExtraMonstersAddDarkness__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 6:
                        __SecondBossTimerMultiplier__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 7:
                        __ThirdBossTimerMultiplier__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 8:
                        __ComaTimeMultiplier__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 9:
                        __BossHealthMultiplier__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 10:
                        __DarknessDecayMultiplier__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 11:
                        __MarkOfCooldownRemoved__ = formatterResolver.GetFormatterWithVerify<bool>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Elements from index 12 on are skipped with ReadNextBlock, so longer
                        // arrays still load the twelve known values.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // The returned size spans the header and every element, whether read or skipped.
            readSize = offset - startOffset;
            // The locals are passed to the constructor by position, so any change to the
            // constructor's parameter order needs the same change here.
            return new global::Quantum.RPGRegionData(__NumberOfMonstersKilledMultiplier__, __HordeTimerInSecondsMultiplier__, __NumberOfDarksidePhasesMultiplier__, __HordeMonsterReductionMultiplier__, __TrapCoinDropMultiplier__, __ExtraMonstersAddDarkness__, __SecondBossTimerMultiplier__, __ThirdBossTimerMultiplier__, __ComaTimeMultiplier__, __BossHealthMultiplier__, __DarknessDecayMultiplier__, __MarkOfCooldownRemoved__);
        }
    }

}
