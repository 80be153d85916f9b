/*
 * Converts a QuantumWeaponCollider to and from a two-element MessagePack array. Serialize writes
 * the collider through the resolver's formatter and then the weapon type as an Int32. Deserialize
 * reads the elements back by position in the same order, so the two methods must be changed
 * together whenever a member is added or moved. A null object is written as nil and read back as
 * null.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuantumWeaponColliderFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumWeaponCollider>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumWeaponCollider value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null object becomes a single nil marker instead of an array, and Deserialize
            // checks for that marker before it reads any header.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            // bytes is passed by ref because the MessagePackBinary writers may replace it with a
            // larger array when it runs out of room. The method returns the number of bytes
            // written from the starting offset.
            var startOffset = offset;
            // The count 2 must match the number of writes below, because a reader relies on it to
            // know how many elements follow.
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 2);
            // GetFormatterWithVerify throws if the resolver has no formatter for the type, so
            // every nested type must be registered.
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.StackOnlyWeaponCollider2D>().Serialize(ref bytes, offset, value.Collider, formatterResolver);
            // The enum is stored as its Int32 value and cast back on read, so renumbering
            // WeaponType members changes what stored data means.
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, ((Int32)value.WeaponType));
            return offset - startOffset;
        }

        public global::Quantum.QuantumWeaponCollider Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            global::Quantum.StackOnlyWeaponCollider2D __Collider__ = default(global::Quantum.StackOnlyWeaponCollider2D);
            WeaponType __WeaponType__ = default(WeaponType);
            
            // Elements are matched by index. If the array holds only one element, the weapon type
            // keeps its default, and any element past index 1 is skipped by ReadNextBlock.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __Collider__ = formatterResolver.GetFormatterWithVerify<global::Quantum.StackOnlyWeaponCollider2D>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __WeaponType__ = ((global::Quantum.WeaponType)global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize));
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // readSize was reused for each element, so it is reset to the whole span from the
            // header to the end of the last element.
            readSize = offset - startOffset;

            var ____result = new global::Quantum.QuantumWeaponCollider(__Collider__, __WeaponType__);
            return ____result;
        }
    }

}
