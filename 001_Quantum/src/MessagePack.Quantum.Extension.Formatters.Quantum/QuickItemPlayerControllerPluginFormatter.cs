/*
 * Maps a QuickItemPlayerControllerPlugin onto a ten-element MessagePack array and back. Serialize
 * writes the nested QuickItemData, the step output, player and controller references, a 2D step
 * direction, a 3D projectile position and two Int32 values through resolver formatters, then two
 * flags as raw MessagePack booleans. Deserialize reads each position into a default-initialised
 * local and skips anything past index 9. It then creates the object with its parameterless
 * constructor and assigns all ten members afterwards, unlike the constructor-based formatters in
 * this set. Null objects are written as nil.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Photon.Deterministic;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuickItemPlayerControllerPluginFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuickItemPlayerControllerPlugin>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuickItemPlayerControllerPlugin value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null plugin is written as a single nil marker, and the IsNil branch in Deserialize
            // turns it back into null.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Ten must equal the number of writes below, in the order the switch in Deserialize
            // expects by index.
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 10);
            // QuickItemDataFormatter in this set handles this type and writes either nil or a
            // nine-element array nested inside this one. Its byte count is added to offset like
            // that of any other element.
            offset += formatterResolver.GetFormatterWithVerify<QuickItemData>().Serialize(ref bytes, offset, value.QuickItemData, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<PlayerQuickStep.StepOutput>().Serialize(ref bytes, offset, value.StepOutput, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<PlayerRef>().Serialize(ref bytes, offset, value.Player, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<EntityRef>().Serialize(ref bytes, offset, value.MyController, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FPVector2>().Serialize(ref bytes, offset, value.StepDirection, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<FPVector3>().Serialize(ref bytes, offset, value.ProjectilePosition, formatterResolver);
            // Both Int32 members use the resolver's Int32 formatter instead of a direct write, and
            // Deserialize reads them the same way at indices 6 and 7.
            offset += formatterResolver.GetFormatterWithVerify<Int32>().Serialize(ref bytes, offset, value.LastFramePressed, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<Int32>().Serialize(ref bytes, offset, value.CurrentExpirationTime, formatterResolver);
            // The two flags are written directly as MessagePack booleans at indices 8 and 9.
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.HasAvailableCharge);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.PlayerHitQuickItemBounds);
            return offset - startOffset;
        }

        public global::Quantum.QuickItemPlayerControllerPlugin Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // These defaults are what the plugin receives for any position the array does not
            // contain. With a header of 8, for example, both flags end up false.
            QuickItemData __QuickItemData__ = default(QuickItemData);
            PlayerQuickStep.StepOutput __StepOutput__ = default(PlayerQuickStep.StepOutput);
            PlayerRef __Player__ = default(PlayerRef);
            EntityRef __MyController__ = default(EntityRef);
            FPVector2 __StepDirection__ = default(FPVector2);
            FPVector3 __ProjectilePosition__ = default(FPVector3);
            Int32 __LastFramePressed__ = default(Int32);
            Int32 __CurrentExpirationTime__ = default(Int32);
            Boolean __HasAvailableCharge__ = default(Boolean);
            Boolean __PlayerHitQuickItemBounds__ = default(Boolean);
            
            // Each element's size comes back through readSize and moves offset forward before the
            // next index is examined.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __QuickItemData__ = formatterResolver.GetFormatterWithVerify<QuickItemData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __StepOutput__ = formatterResolver.GetFormatterWithVerify<PlayerQuickStep.StepOutput>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __Player__ = formatterResolver.GetFormatterWithVerify<PlayerRef>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 3:
                        __MyController__ = formatterResolver.GetFormatterWithVerify<EntityRef>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 4:
                        __StepDirection__ = formatterResolver.GetFormatterWithVerify<FPVector2>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 5:
                        __ProjectilePosition__ = formatterResolver.GetFormatterWithVerify<FPVector3>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 6:
                        __LastFramePressed__ = formatterResolver.GetFormatterWithVerify<Int32>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 7:
                        __CurrentExpirationTime__ = formatterResolver.GetFormatterWithVerify<Int32>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 8:
                        __HasAvailableCharge__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 9:
                        __PlayerHitQuickItemBounds__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        // Positions from 10 upward are skipped whole.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // The total bytes consumed, measured from before the array header.
            readSize = offset - startOffset;

            // The object is built empty and then filled member by member, so every member written
            // in Serialize is assigned, whether it was read or left at its default.
            var ____result = new global::Quantum.QuickItemPlayerControllerPlugin();

            ____result.QuickItemData = __QuickItemData__;
            ____result.StepOutput = __StepOutput__;
            ____result.Player = __Player__;
            ____result.MyController = __MyController__;
            ____result.StepDirection = __StepDirection__;
            ____result.ProjectilePosition = __ProjectilePosition__;
            ____result.LastFramePressed = __LastFramePressed__;
            ____result.CurrentExpirationTime = __CurrentExpirationTime__;
            ____result.HasAvailableCharge = __HasAvailableCharge__;
            ____result.PlayerHitQuickItemBounds = __PlayerHitQuickItemBounds__;
            return ____result;
        }
    }

}
