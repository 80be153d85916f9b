#nullable disable
namespace MessagePack.Quantum.Extension.Formatters.Quantum{using System;using System.Buffers;using System.Collections.Generic;using System.CodeDom.Compiler;using MessagePack;using MessagePack.Formatters;
using global::Quantum;
using global::Quantum.Core;
using global::Photon.Deterministic;
using global::Quantum.Collections;
using System.Runtime.CompilerServices;

    [GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class CompleteActivitiesProgressDirectorFormatter : IMessagePackFormatter<global::Quantum.CompleteActivitiesProgressDirector>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.CompleteActivitiesProgressDirector value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.CompleteActivitiesProgressDirector Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
    }

}
