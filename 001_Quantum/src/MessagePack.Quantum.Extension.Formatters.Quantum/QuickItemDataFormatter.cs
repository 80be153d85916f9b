/*
 * Converts QuickItemData to and from a nine-element MessagePack array. Serialize writes six FP
 * values and one Int32 through formatters from the resolver, the bomb action list through the
 * ActionList formatter, and the decay-on-explosion flag directly as a MessagePack boolean.
 * Deserialize returns null for nil; otherwise it reads the same positions into locals that start
 * at their defaults, skips any elements past index 8, and calls the nine-argument constructor. The
 * QuickItemPlayerControllerPlugin formatter in this set asks the resolver for a QuickItemData
 * formatter for its first element, so changing this layout changes that one too.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Photon.Deterministic;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuickItemDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuickItemData>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuickItemData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Null produces a single nil marker and no header, and Deserialize answers it with
            // null and a read size of 1.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Nine is the number of member writes below. The header must be updated whenever a
            // member is added or removed so that readers loop the right number of times.
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 9);
            // Six FP values are written here, with UsageLifetime placed between CoolDown and
            // ActivationDuration. Because the six share one type, a write in the wrong order would
            // be read back into the wrong member without any error.
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.ExpirationDuration, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.ActivationDistance, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.CoolDown, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<Int32>().Serialize(ref bytes, offset, value.UsageLifetime, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.ActivationDuration, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.CastTime, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FP>().Serialize(ref bytes, offset, value.DecayTime, formatterResolver);
            // The bomb action list is nested at index 7 with whatever size its formatter produces,
            // and offset advances by that size.
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.ActionList>().Serialize(ref bytes, offset, value.BombActions, formatterResolver);
            // The flag bypasses the resolver and is written straight as a boolean; ReadBoolean at
            // index 8 reads it back.
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.ShowDecayOnExplosion);
            return offset - startOffset;
        }

        public global::Quantum.QuickItemData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // Every local starts at its type's default. With a header of 7, for example,
            // BombActions and ShowDecayOnExplosion stay at their defaults and the constructor
            // still runs.
            FP __ExpirationDuration__ = default(FP);
            FP __ActivationDistance__ = default(FP);
            FP __CoolDown__ = default(FP);
            Int32 __UsageLifetime__ = default(Int32);
            FP __ActivationDuration__ = default(FP);
            FP __CastTime__ = default(FP);
            FP __DecayTime__ = default(FP);
            global::Quantum.ActionList __BombActions__ = default(global::Quantum.ActionList);
            Boolean __ShowDecayOnExplosion__ = default(Boolean);
            
            // Inside the loop, readSize holds the size of the element just read, and offset
            // advances by it before the next index.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __ExpirationDuration__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __ActivationDistance__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __CoolDown__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 3:
                        __UsageLifetime__ = formatterResolver.GetFormatterWithVerify<Int32>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 4:
                        __ActivationDuration__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 5:
                        __CastTime__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 6:
                        __DecayTime__ = formatterResolver.GetFormatterWithVerify<FP>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 7:
                        __BombActions__ = formatterResolver.GetFormatterWithVerify<global::Quantum.ActionList>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 8:
                        __ShowDecayOnExplosion__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        // Elements past index 8 are stepped over without being interpreted, so
                        // data with more elements than this layout can still be read.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // readSize becomes the full byte span of the array, replacing the last element's size.
            readSize = offset - startOffset;
            return new global::Quantum.QuickItemData(__ExpirationDuration__, __ActivationDistance__, __CoolDown__, __UsageLifetime__, __ActivationDuration__, __CastTime__, __DecayTime__, __BombActions__, __ShowDecayOnExplosion__);
        }
    }

}
