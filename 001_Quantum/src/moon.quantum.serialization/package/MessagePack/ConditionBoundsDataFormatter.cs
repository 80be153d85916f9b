#nullable disable
namespace MessagePack.Quantum.Extension.Formatters.Quantum{using System;using System.Buffers;using System.Collections.Generic;using System.CodeDom.Compiler;using MessagePack;using MessagePack.Formatters;
using Quantum;
using Quantum.Commands;
using Quantum.Systems;
using Quantum.Core;
using Quantum.Physics2D;
using Quantum.Physics3D;
using Quantum.Prototypes;
using Photon.Deterministic;
using Quantum.Inspector;
using Quantum.Task;
using Quantum.Collections;
using System.Runtime.CompilerServices;

    [GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ConditionBoundsDataFormatter : IMessagePackFormatter<global::Quantum.ConditionBoundsData>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ConditionBoundsData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.ConditionBoundsData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
    }

}
