/*
 * Packs a QuestPlagueChangeEvent into a four-element MessagePack array: the zone centre through
 * the resolver's FPVector3 formatter, the previous and new plague states as Int32, and the open
 * method as a single byte. Deserialize reads the elements back by position, keeps defaults for any
 * that are absent, skips any extras, and passes all four values to the event's constructor.
 * Neither method handles nil, so the value is always written and read as an array.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Photon.Deterministic;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuestPlagueChangeEventFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuestPlagueChangeEvent>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuestPlagueChangeEvent value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            var startOffset = offset;
            // This element order is the contract with the switch in Deserialize: index 0 is the
            // centre, 1 the previous state, 2 the new state and 3 the open method.
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 4);
            offset += formatterResolver.GetFormatterWithVerify<FPVector3>().Serialize(ref bytes, offset, value.ZoneCenter, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, ((Int32)value.PreviousState));
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, ((Int32)value.NewState));
            // OpenMethod is narrowed to Byte on write and read back with ReadByte, so its enum
            // values must fit in 0 to 255 to survive the round trip.
            offset += global::MessagePack.MessagePackBinary.WriteByte(ref bytes, offset, ((Byte)value.OpenMethod));
            return offset - startOffset;
        }

        public global::Quantum.QuestPlagueChangeEvent Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            FPVector3 __ZoneCenter__ = default(FPVector3);
            PlagueQuestDataController.PlagueState __PreviousState__ = default(PlagueQuestDataController.PlagueState);
            PlagueQuestDataController.PlagueState __NewState__ = default(PlagueQuestDataController.PlagueState);
            global::Quantum.PlagueZoneOpenMethod __OpenMethod__ = default(global::Quantum.PlagueZoneOpenMethod);
            
            // With a header of 2, for example, only the centre and the previous state are read,
            // and NewState and OpenMethod stay at their default enum values.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __ZoneCenter__ = formatterResolver.GetFormatterWithVerify<FPVector3>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __PreviousState__ = ((PlagueQuestDataController.PlagueState)global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize));
                        break;
                    case 2:
                        __NewState__ = ((PlagueQuestDataController.PlagueState)global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize));
                        break;
                    case 3:
                        __OpenMethod__ = ((global::Quantum.PlagueZoneOpenMethod)global::MessagePack.MessagePackBinary.ReadByte(bytes, offset, out readSize));
                        break;
                    default:
                        // Elements past index 3 are stepped over without being interpreted.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // readSize served as the per-element output inside the loop, so it is reset here to
            // the full span from the array header to the end of the last element.
            readSize = offset - startOffset;
            return new global::Quantum.QuestPlagueChangeEvent(__ZoneCenter__, __PreviousState__, __NewState__, __OpenMethod__);
        }
    }

}
