/*
 * Writes an RPGRegionDataId as a two-element MessagePack array of an FPVector2 position and an Id
 * enum stored as Int32, then reads it back by position and passes both values to the constructor.
 * Neither method checks for nil, so the value is always written and read as an array.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using global::System;
    using global::MessagePack;
    using global::MessagePack.Internal;
    using global::Photon.Deterministic;
    using global::Quantum;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RPGRegionDataIdFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RPGRegionDataId>
    {

        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RPGRegionDataId value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 2);
            offset += formatterResolver.GetFormatterWithVerify<FPVector2>().Serialize(ref bytes, offset, value.Position, formatterResolver);
            // The enum is stored as its Int32 value and cast back to RPGRegionData.Id on read, so
            // the numbers behind its members are what persist.
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, ((Int32)value.Id));
            return offset - startOffset;
        }

        public global::Quantum.RPGRegionDataId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            FPVector2 __Position__ = default(FPVector2);
            global::Quantum.RPGRegionData.Id __Id__ = default(global::Quantum.RPGRegionData.Id);
            
            // A one-element array leaves Id at its default enum value, and elements past index 1
            // are skipped.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __Position__ = formatterResolver.GetFormatterWithVerify<FPVector2>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __Id__ = ((global::Quantum.RPGRegionData.Id)global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize));
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // The size of the whole array, replacing the size of the last element read.
            readSize = offset - startOffset;
            return new global::Quantum.RPGRegionDataId(__Position__, __Id__);
        }
    }

}
