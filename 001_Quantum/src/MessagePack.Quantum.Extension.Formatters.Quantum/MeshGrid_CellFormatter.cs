#pragma warning disable CS8019
#pragma warning disable CS1591
#pragma warning disable CS8073
#pragma warning disable CA1050
#pragma warning disable CS8669
#pragma warning disable CS1570
#pragma warning disable CS8618

#region using directives
using Quantum;
using global::System;
using global::System.CodeDom.Compiler;
using global::System.Buffers;
using global::MessagePack;
using global::MessagePack.Internal;
#endregion using directives

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    [GeneratedCode("moon.quantum.mpc", "")]
    public sealed class MeshGrid_CellFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.MeshGrid.Cell>
    {
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.MeshGrid.Cell value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return default;
        }

        public global::Quantum.MeshGrid.Cell Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver,
            out int readSize)
        {
	        readSize = 0;
	        return default;
        }
    }
}
