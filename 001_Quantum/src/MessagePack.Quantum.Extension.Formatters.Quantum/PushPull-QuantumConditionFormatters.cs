namespace MessagePack.Quantum.Extension.Formatters.Quantum
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class PushPullBlockStaticInstanceDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PushPullBlockStaticInstanceData>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.PushPullBlockStaticInstanceData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.PushPullBlockStaticInstanceData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class PuzzleDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PuzzleData>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.PuzzleData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.PuzzleData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class PuzzleData_EcsPersistentDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PuzzleData.EcsPersistentData>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.PuzzleData.EcsPersistentData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.PuzzleData.EcsPersistentData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class PuzzleStaticInstanceDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PuzzleStaticInstanceData>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.PuzzleStaticInstanceData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.PuzzleStaticInstanceData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class PuzzleStaticInstanceData_PersistentStateCollectionFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PuzzleStaticInstanceData.PersistentStateCollection>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.PuzzleStaticInstanceData.PersistentStateCollection value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.PuzzleStaticInstanceData.PersistentStateCollection Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class PuzzleStaticInstanceData_PersistentStateCollection_PersistentStateFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PuzzleStaticInstanceData.PersistentStateCollection.PersistentState>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.PuzzleStaticInstanceData.PersistentStateCollection.PersistentState value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.PuzzleStaticInstanceData.PersistentStateCollection.PersistentState Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QBooleanFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QBoolean>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public QBooleanFormatter()
        {
            ____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "Value", 0 } };
            ____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("Value") };
        }

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QBoolean value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int num = global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 1);
            num += global::MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset + num, ____stringByteKeys[0]);
            num += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset + num, value.Value);
            return num;
        }

        public global::Quantum.QBoolean Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            var startOffset = offset;
            var ____result = default(global::Quantum.QBoolean);
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                if (____keyMapping.TryGetValueSafe(stringKey, out _))
                    ____result.Value = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                else
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                offset += readSize;
            }
            readSize = offset - startOffset;
            return ____result;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QGroupFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QGroup>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QGroup value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.QGroup Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QGroupInstanceDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QGroupInstanceData>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QGroupInstanceData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.QGroupInstanceData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QProfilerAPI_FrameRecordFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QProfilerAPI.FrameRecord>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QProfilerAPI.FrameRecord value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.QProfilerAPI.FrameRecord Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QProfilerAPI_MiniProfileReportFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QProfilerAPI.MiniProfileReport>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QProfilerAPI.MiniProfileReport value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.QProfilerAPI.MiniProfileReport Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuantumAnimationDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumAnimationData>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumAnimationData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.QuantumAnimationData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuantumAnimationData_BoneInfoFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumAnimationData.BoneInfo>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumAnimationData.BoneInfo value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.QuantumAnimationData.BoneInfo Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuantumAnimationData_MarkerInfoFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumAnimationData.MarkerInfo>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumAnimationData.MarkerInfo value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.QuantumAnimationData.MarkerInfo Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuantumConditionAllPlayersAreInChunkFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumConditionAllPlayersAreInChunk>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumConditionAllPlayersAreInChunk value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.QuantumConditionAllPlayersAreInChunk Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuantumConditionBoonAvailabilityConditionFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumConditionBoonAvailabilityCondition>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumConditionBoonAvailabilityCondition value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.QuantumConditionBoonAvailabilityCondition Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuantumConditionDistanceToPlayerFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumConditionDistanceToPlayer>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumConditionDistanceToPlayer value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.QuantumConditionDistanceToPlayer Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuantumConditionHasBoonFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumConditionHasBoon>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumConditionHasBoon value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.QuantumConditionHasBoon Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = default;
            return default;
        }


    }

}
