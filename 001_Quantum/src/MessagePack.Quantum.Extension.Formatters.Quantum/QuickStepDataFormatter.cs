/*
 * Serializes QuickStepData as a six-element MessagePack array of four FP values, a CellAsset and
 * an Int32 count of extra charges, each handled by the formatter the resolver supplies for its
 * type. Deserialize returns null for nil, reads the elements back by position into
 * default-initialised locals, skips any surplus elements, and passes the six values to the
 * constructor. The four FP members share one formatter, so only their order distinguishes them in
 * the encoded data.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Photon.Deterministic;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuickStepDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuickStepData>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuickStepData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Nil stands for a null object and is the only case that writes no array header.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The header count of 6 and the six writes below must stay equal, because the reader
            // loops exactly as many times as the header says.
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 6);
            // Cases 0 to 3 in Deserialize assume this exact order of FP writes. Moving one of
            // these lines without its matching case would silently load an FP value into another
            // member.
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.ChargeReplenishDuration, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.DecayCooldown, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.HitExtendDashAmountFramesPerSecond, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.ImperviousFrames, formatterResolver);
            // The CellAsset goes through the resolver's formatter for that type, and its byte
            // count is added to offset like that of any other element.
            offset += formatterResolver.GetFormatterWithVerify<CellAsset>().Serialize(ref bytes, offset, value.CellAssetRef, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<Int32>().Serialize(ref bytes, offset, value.ExtraCharges, formatterResolver);
            return offset - startOffset;
        }

        public global::Quantum.QuickStepData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            FP __ChargeReplenishDuration__ = default(FP);
            FP __DecayCooldown__ = default(FP);
            FP __HitExtendDashAmountFramesPerSecond__ = default(FP);
            FP __ImperviousFrames__ = default(FP);
            // Unread positions keep these defaults. For instance, a header of 4 leaves
            // CellAssetRef at default(CellAsset) and ExtraCharges at 0.
            CellAsset __CellAssetRef__ = default(CellAsset);
            Int32 __ExtraCharges__ = default(Int32);
            
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __ChargeReplenishDuration__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __DecayCooldown__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __HitExtendDashAmountFramesPerSecond__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 3:
                        __ImperviousFrames__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 4:
                        __CellAssetRef__ = formatterResolver.GetFormatterWithVerify<CellAsset>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 5:
                        __ExtraCharges__ = formatterResolver.GetFormatterWithVerify<Int32>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Any element at index 6 or beyond is skipped.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // readSize now covers the whole array, header included.
            readSize = offset - startOffset;
            return new global::Quantum.QuickStepData(__ChargeReplenishDuration__, __DecayCooldown__, __HitExtendDashAmountFramesPerSecond__, __ImperviousFrames__, __CellAssetRef__, __ExtraCharges__);
        }
    }

}
