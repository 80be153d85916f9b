using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Photon.Deterministic;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using MessagePack.Quantum;
using MessagePack.Quantum.Extension;
using Byte = System.Byte;
using SByte = System.SByte;
using Int16 = System.Int16;
using UInt16 = System.UInt16;
using Int32 = System.Int32;
using UInt32 = System.UInt32;
using Int64 = System.Int64;
using UInt64 = System.UInt64;
using Boolean = System.Boolean;
using String = System.String;
using Object = System.Object;
using FlagsAttribute = System.FlagsAttribute;
using SerializableAttribute = System.SerializableAttribute;
using MethodImplAttribute = System.Runtime.CompilerServices.MethodImplAttribute;
using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
using FieldOffsetAttribute = System.Runtime.InteropServices.FieldOffsetAttribute;
using StructLayoutAttribute = System.Runtime.InteropServices.StructLayoutAttribute;
using LayoutKind = System.Runtime.InteropServices.LayoutKind;
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
    using System;
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldEventBoonAvailabilityConditionFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldEventBoonAvailabilityCondition>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldEventBoonAvailabilityCondition value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 2);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventCondition>().Serialize(ref bytes, offset, value, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.WorldEventBoonAvailabilityCondition Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = new global::Quantum.WorldEventBoonAvailabilityCondition();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        var __base__ = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventCondition>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        value.ShouldBeTrue = __base__.ShouldBeTrue;
                        value.ConditionType = __base__.ConditionType;
                        value.data = __base__.data;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldEventCinematicTriggerFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldEventCinematicTrigger>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldEventCinematicTrigger value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 2);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventCondition>().Serialize(ref bytes, offset, value, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.WorldEventCinematicTrigger Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = new global::Quantum.WorldEventCinematicTrigger();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        var __base__ = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventCondition>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        value.ShouldBeTrue = __base__.ShouldBeTrue;
                        value.ConditionType = __base__.ConditionType;
                        value.data = __base__.data;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldEventConditionFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldEventCondition>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldEventCondition value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            offset += MessagePack.Formatters.BooleanFormatter.Instance.Serialize(ref bytes, offset, value.ShouldBeTrue, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventTriggerType>().Serialize(ref bytes, offset, value.ConditionType, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventCondition.WorldEventContainer>().Serialize(ref bytes, offset, value.data, formatterResolver);
            return offset - startOffset;
        }

        public global::Quantum.WorldEventCondition Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = new global::Quantum.WorldEventCondition();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        value.ShouldBeTrue = MessagePack.Formatters.BooleanFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 1:
                        value.ConditionType = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventTriggerType>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 2:
                        value.data = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventCondition.WorldEventContainer>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldEventCondition_WorldEventContainerFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldEventCondition.WorldEventContainer>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldEventCondition.WorldEventContainer value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, 19);
            offset += MessagePack.Formatters.BooleanFormatter.Instance.Serialize(ref bytes, offset, value.ShouldBeTrue, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventStageType>().Serialize(ref bytes, offset, value.StageToComplete, formatterResolver);
            offset += MessagePack.Formatters.BooleanFormatter.Instance.Serialize(ref bytes, offset, value.StageSubTypeToMatch, formatterResolver);
            offset += MessagePack.Formatters.Int32Formatter.Instance.Serialize(ref bytes, offset, value.Count, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.Timeline.ActionActorReference>().Serialize(ref bytes, offset, value.ActionActorReference, formatterResolver);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.HeroTimelineAsset>.Instance.Serialize(ref bytes, offset, value.HeroTimelineAsset, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.HeroType>().Serialize(ref bytes, offset, value.HeroType, formatterResolver);
            offset += MessagePack.Formatters.Int32Formatter.Instance.Serialize(ref bytes, offset, value.CompletedCount, formatterResolver);
            offset += MessagePack.Formatters.Int32Formatter.Instance.Serialize(ref bytes, offset, value.RequiredCount, formatterResolver);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.BoonAsset>.Instance.Serialize(ref bytes, offset, value.Boon, formatterResolver);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.CurseAsset>.Instance.Serialize(ref bytes, offset, value.Curse, formatterResolver);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.WeaponAsset>.Instance.Serialize(ref bytes, offset, value.Weapon, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.DialogueSequenceNetId>().Serialize(ref bytes, offset, value.DialogueSequenceNetId, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.DialogueTimelineAudioActorRole>().Serialize(ref bytes, offset, value.DialogueTimelineAudioActorRole, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventInteractableCategory>().Serialize(ref bytes, offset, value.InteractableCategory, formatterResolver);
            offset += MessagePack.Formatters.AssetRefFormatter<global::Quantum.EnemyDropPoolAsset>.Instance.Serialize(ref bytes, offset, value.EnemyDropPool, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.ZoneId>().Serialize(ref bytes, offset, value.TargetZoneId, formatterResolver);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.WorldEventCinematicAsset>.Instance.Serialize(ref bytes, offset, value.WorldCinematic, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.WorldEventCondition.WorldEventContainer Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return default;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = default(global::Quantum.WorldEventCondition.WorldEventContainer);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        value.ShouldBeTrue = MessagePack.Formatters.BooleanFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 1:
                        value.StageToComplete = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventStageType>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 2:
                        value.StageSubTypeToMatch = MessagePack.Formatters.BooleanFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 3:
                        value.Count = MessagePack.Formatters.Int32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 4:
                        value.ActionActorReference = formatterResolver.GetFormatterWithVerify<global::Quantum.Timeline.ActionActorReference>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 5:
                        value.HeroTimelineAsset = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.HeroTimelineAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 6:
                        value.HeroType = formatterResolver.GetFormatterWithVerify<global::Quantum.HeroType>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 7:
                        value.CompletedCount = MessagePack.Formatters.Int32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 8:
                        value.RequiredCount = MessagePack.Formatters.Int32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 9:
                        value.Boon = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.BoonAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 10:
                        value.Curse = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.CurseAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 11:
                        value.Weapon = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.WeaponAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 12:
                        value.DialogueSequenceNetId = formatterResolver.GetFormatterWithVerify<global::Quantum.DialogueSequenceNetId>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 13:
                        value.DialogueTimelineAudioActorRole = formatterResolver.GetFormatterWithVerify<global::Quantum.DialogueTimelineAudioActorRole>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 14:
                        value.InteractableCategory = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventInteractableCategory>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 15:
                        value.EnemyDropPool = MessagePack.Formatters.AssetRefFormatter<global::Quantum.EnemyDropPoolAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 16:
                        value.TargetZoneId = formatterResolver.GetFormatterWithVerify<global::Quantum.ZoneId>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 17:
                        value.WorldCinematic = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.WorldEventCinematicAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldEventDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldEventData>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldEventData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 4);
            offset += MessagePack.Formatters.Int32Formatter.Instance.Serialize(ref bytes, offset, value.IssuerEntityIndex, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventType>().Serialize(ref bytes, offset, value.FunctionType, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEvent>().Serialize(ref bytes, offset, value.FunctionState, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.WorldEventData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = new global::Quantum.WorldEventData();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        value.IssuerEntityIndex = MessagePack.Formatters.Int32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 1:
                        value.FunctionType = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEventType>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 2:
                        value.FunctionState = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEvent>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldLUTFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldLUT>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldLUT value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 9);
            offset += MessagePack.Formatters.NullableStringFormatter.Instance.Serialize(ref bytes, offset, value.Worldname, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, value.SpawnPoints.GetLength(0));
            for (int i = 0; i < value.SpawnPoints.GetLength(0); i++)
            {
                offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldSpawnPointData>().Serialize(ref bytes, offset, value.SpawnPoints[i], formatterResolver);
            }

            offset += MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioSnapshotAsset>.Instance.Serialize(ref bytes, offset, value.AudioSnapshot, formatterResolver);
            offset += MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioReverbPresetAsset>.Instance.Serialize(ref bytes, offset, value.AudioReverb, formatterResolver);
            offset += MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioFilterAsset>.Instance.Serialize(ref bytes, offset, value.AudioFilter, formatterResolver);
            offset += MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioResonatorAsset>.Instance.Serialize(ref bytes, offset, value.AudioResonator, formatterResolver);
            offset += MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioEchoAsset>.Instance.Serialize(ref bytes, offset, value.AudioEcho, formatterResolver);
            offset += MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioDistortionAsset>.Instance.Serialize(ref bytes, offset, value.AudioDistortion, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.WorldLUT Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = new global::Quantum.WorldLUT();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        value.Worldname = MessagePack.Formatters.NullableStringFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 1:
                        var __SpawnPoints__length__ = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
                        offset += readSize;
                        value.SpawnPoints = new global::Quantum.WorldSpawnPointData[__SpawnPoints__length__];
                        for (int j = 0; j < __SpawnPoints__length__; j++)
                        {
                            value.SpawnPoints[j] = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldSpawnPointData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            offset += readSize;
                        }
                        break;
                    case 2:
                        value.AudioSnapshot = MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioSnapshotAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 3:
                        value.AudioReverb = MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioReverbPresetAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 4:
                        value.AudioFilter = MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioFilterAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 5:
                        value.AudioResonator = MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioResonatorAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 6:
                        value.AudioEcho = MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioEchoAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 7:
                        value.AudioDistortion = MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioDistortionAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldLayerDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldLayerData>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldLayerData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 4);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, value.WorldEvents.GetLength(0));
            for (int i = 0; i < value.WorldEvents.GetLength(0); i++)
            {
                offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEvent>().Serialize(ref bytes, offset, value.WorldEvents[i], formatterResolver);
            }

            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, value.LayerItems.GetLength(0));
            for (int i = 0; i < value.LayerItems.GetLength(0); i++)
            {
                offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldLayerItemData>().Serialize(ref bytes, offset, value.LayerItems[i], formatterResolver);
            }

            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.PrototypeAsset>.Instance.Serialize(ref bytes, offset, value.PropPrototype, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.WorldLayerData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = new global::Quantum.WorldLayerData();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        var __WorldEvents__length__ = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
                        offset += readSize;
                        value.WorldEvents = new global::Quantum.WorldEvent[__WorldEvents__length__];
                        for (int j = 0; j < __WorldEvents__length__; j++)
                        {
                            value.WorldEvents[j] = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldEvent>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            offset += readSize;
                        }
                        break;
                    case 1:
                        var __LayerItems__length__ = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
                        offset += readSize;
                        value.LayerItems = new global::Quantum.WorldLayerItemData[__LayerItems__length__];
                        for (int j = 0; j < __LayerItems__length__; j++)
                        {
                            value.LayerItems[j] = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldLayerItemData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            offset += readSize;
                        }
                        break;
                    case 2:
                        value.PropPrototype = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.PrototypeAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldSpawnPointDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldSpawnPointData>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldSpawnPointData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            offset += MessagePack.Formatters.NullableStringFormatter.Instance.Serialize(ref bytes, offset, value.SpawnPointName, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.ZoneId>().Serialize(ref bytes, offset, value.ZoneId, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.WorldSpawnPointData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = new global::Quantum.WorldSpawnPointData();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        value.SpawnPointName = MessagePack.Formatters.NullableStringFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 1:
                        value.ZoneId = formatterResolver.GetFormatterWithVerify<global::Quantum.ZoneId>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldStateFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldState>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldState value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 6);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, value.Layers.GetLength(0));
            for (int i = 0; i < value.Layers.GetLength(0); i++)
            {
                offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldLayerData>().Serialize(ref bytes, offset, value.Layers[i], formatterResolver);
            }

            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, value.VisibleLayers.GetLength(0));
            for (int i = 0; i < value.VisibleLayers.GetLength(0); i++)
            {
                offset += MessagePack.Formatters.BooleanFormatter.Instance.Serialize(ref bytes, offset, value.VisibleLayers[i], formatterResolver);
            }

            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldStateData.WorldStateLabel>().Serialize(ref bytes, offset, value.Label, formatterResolver);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.WorldStateConditionFunctionAsset>.Instance.Serialize(ref bytes, offset, value.ConditionFunction, formatterResolver);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.LevelAsset>.Instance.Serialize(ref bytes, offset, value.AssociatedLevel, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.WorldState Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            global::Quantum.WorldState value = default;
            global::Quantum.WorldState nilResult = default;
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return nilResult;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __Layers__ = default(global::Quantum.WorldLayerData[]);
            var __VisibleLayers__ = default(bool[]);
            var __Label__ = default(global::Quantum.WorldStateData.WorldStateLabel);
            var __ConditionFunction__ = default(global::Quantum.WorldStateConditionFunctionAsset);
            var __AssociatedLevel__ = default(global::Quantum.LevelAsset);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        var __Layers__length__ = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
                        offset += readSize;
                        __Layers__ = new global::Quantum.WorldLayerData[__Layers__length__];
                        for (int j = 0; j < __Layers__length__; j++)
                        {
                            __Layers__[j] = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldLayerData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            offset += readSize;
                        }
                        break;
                    case 1:
                        var __VisibleLayers__length__ = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
                        offset += readSize;
                        __VisibleLayers__ = new bool[__VisibleLayers__length__];
                        for (int j = 0; j < __VisibleLayers__length__; j++)
                        {
                            __VisibleLayers__[j] = MessagePack.Formatters.BooleanFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                            offset += readSize;
                        }
                        break;
                    case 2:
                        __Label__ = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldStateData.WorldStateLabel>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 3:
                        __ConditionFunction__ = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.WorldStateConditionFunctionAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 4:
                        __AssociatedLevel__ = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.LevelAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;

            value.Layers = __Layers__;
            value.VisibleLayers = __VisibleLayers__;
            value.Label = __Label__;
            value.ConditionFunction = __ConditionFunction__;
            value.AssociatedLevel = __AssociatedLevel__;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldStateConditionFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldStateCondition>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldStateCondition value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 2);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.WorldStateConditionFunctionAsset>.Instance.Serialize(ref bytes, offset, value.ConditionFunction, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.WorldStateCondition Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = new global::Quantum.WorldStateCondition();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        value.ConditionFunction = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.WorldStateConditionFunctionAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldStateDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldStateData>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldStateData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 6);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, value.LayerData.GetLength(0));
            for (int i = 0; i < value.LayerData.GetLength(0); i++)
            {
                offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldLayerData>().Serialize(ref bytes, offset, value.LayerData[i], formatterResolver);
            }

            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, value.LayerVisibility.GetLength(0));
            for (int i = 0; i < value.LayerVisibility.GetLength(0); i++)
            {
                offset += MessagePack.Formatters.BooleanFormatter.Instance.Serialize(ref bytes, offset, value.LayerVisibility[i], formatterResolver);
            }

            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldStateData.WorldStateLabel>().Serialize(ref bytes, offset, value.Label, formatterResolver);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.WorldStateConditionFunctionAsset>.Instance.Serialize(ref bytes, offset, value.ConditionFunction, formatterResolver);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.LevelAsset>.Instance.Serialize(ref bytes, offset, value.AssociatedLevel, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.WorldStateData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = new global::Quantum.WorldStateData();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        var __LayerData__length__ = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
                        offset += readSize;
                        value.LayerData = new global::Quantum.WorldLayerData[__LayerData__length__];
                        for (int j = 0; j < __LayerData__length__; j++)
                        {
                            value.LayerData[j] = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldLayerData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            offset += readSize;
                        }
                        break;
                    case 1:
                        var __LayerVisibility__length__ = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
                        offset += readSize;
                        value.LayerVisibility = new bool[__LayerVisibility__length__];
                        for (int j = 0; j < __LayerVisibility__length__; j++)
                        {
                            value.LayerVisibility[j] = MessagePack.Formatters.BooleanFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                            offset += readSize;
                        }
                        break;
                    case 2:
                        value.Label = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldStateData.WorldStateLabel>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 3:
                        value.ConditionFunction = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.WorldStateConditionFunctionAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 4:
                        value.AssociatedLevel = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.LevelAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldStateData_WorldStateLabelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldStateData.WorldStateLabel>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldStateData.WorldStateLabel value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 4);
            offset += MessagePack.Formatters.NullableStringFormatter.Instance.Serialize(ref bytes, offset, value.Name, formatterResolver);
            offset += MessagePack.Formatters.NullableStringFormatter.Instance.Serialize(ref bytes, offset, value.Description, formatterResolver);
            offset += MessagePack.Formatters.BooleanFormatter.Instance.Serialize(ref bytes, offset, value.IsLabelled, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.WorldStateData.WorldStateLabel Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return default;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = default(global::Quantum.WorldStateData.WorldStateLabel);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        value.Name = MessagePack.Formatters.NullableStringFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 1:
                        value.Description = MessagePack.Formatters.NullableStringFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 2:
                        value.IsLabelled = MessagePack.Formatters.BooleanFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WorldStateUtilsDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WorldStateUtilsData>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WorldStateUtilsData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 4);
            offset += MessagePack.Formatters.BooleanFormatter.Instance.Serialize(ref bytes, offset, value.CheckWorldBeforeStageEvent, formatterResolver);
            offset += MessagePack.Formatters.BooleanFormatter.Instance.Serialize(ref bytes, offset, value.LabelComplete, formatterResolver);
            offset += MessagePack.Formatters.BooleanFormatter.Instance.Serialize(ref bytes, offset, value.CheckWorldEvents, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.WorldStateUtilsData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = new global::Quantum.WorldStateUtilsData();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        value.CheckWorldBeforeStageEvent = MessagePack.Formatters.BooleanFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 1:
                        value.LabelComplete = MessagePack.Formatters.BooleanFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 2:
                        value.CheckWorldEvents = MessagePack.Formatters.BooleanFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class XPPickupDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.XPPickupData>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.XPPickupData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 4);
            offset += formatterResolver.GetFormatterWithVerify<global::Photon.Deterministic.FPVector3>().Serialize(ref bytes, offset, value.VictoryPointPosition, formatterResolver);
            offset += MessagePack.Formatters.FP_TFormatter.Instance.Serialize(ref bytes, offset, value.VictoryPointRadius, formatterResolver);
            offset += MessagePack.Formatters.Int32Formatter.Instance.Serialize(ref bytes, offset, value.Requirement, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.XPPickupData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = new global::Quantum.XPPickupData();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        value.VictoryPointPosition = formatterResolver.GetFormatterWithVerify<global::Photon.Deterministic.FPVector3>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 1:
                        value.VictoryPointRadius = MessagePack.Formatters.FP_TFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 2:
                        value.Requirement = MessagePack.Formatters.Int32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ZoneFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.Zone>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.Zone value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 7);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.MapAssetRef>.Instance.Serialize(ref bytes, offset, value.MapPrototype, formatterResolver);
            offset += MessagePack.Formatters.NullableStringFormatter.Instance.Serialize(ref bytes, offset, value.SceneName, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldState>().Serialize(ref bytes, offset, value.WorldState, formatterResolver);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.ZoneAlwaysOnLayerDataAsset>.Instance.Serialize(ref bytes, offset, value.AlwaysOnLayer, formatterResolver);
            offset += global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioReverbPresetAsset>.Instance.Serialize(ref bytes, offset, value.AudioReverb, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.WorldLUT>().Serialize(ref bytes, offset, value.WorldLUT, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.Zone Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            var value = new global::Quantum.Zone();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        value.MapPrototype = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.MapAssetRef>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 1:
                        value.SceneName = MessagePack.Formatters.NullableStringFormatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 2:
                        value.WorldState = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldState>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 3:
                        value.AlwaysOnLayer = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.ZoneAlwaysOnLayerDataAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 4:
                        value.AudioReverb = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.AudioReverbPresetAsset>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 5:
                        value.WorldLUT = formatterResolver.GetFormatterWithVerify<global::Quantum.WorldLUT>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;
            return value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ZoneIdFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ZoneId>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ZoneId value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 7);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.PersistentBuildingId>().Serialize(ref bytes, offset, value.BuildingId, formatterResolver);
            offset += MessagePack.Formatters.Int32Formatter.Instance.Serialize(ref bytes, offset, value.VisitCount, formatterResolver);
            offset += MessagePack.Formatters.AssetRefFormatter<global::Quantum.MapAssetRef>.Instance.Serialize(ref bytes, offset, value.MapAssetRef, formatterResolver);
            offset += MessagePack.Formatters.Int32Formatter.Instance.Serialize(ref bytes, offset, value.Seed, formatterResolver);
            offset += MessagePack.Formatters.Int32Formatter.Instance.Serialize(ref bytes, offset, value.Challenge, formatterResolver);
            offset += MessagePack.Formatters.Int32Formatter.Instance.Serialize(ref bytes, offset, value.WildCards, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.ZoneId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            global::Quantum.ZoneId value = default;
            global::Quantum.ZoneId nilResult = default;
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return nilResult;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __BuildingId__ = default(global::Quantum.PersistentBuildingId);
            var __VisitCount__ = default(System.Int32);
            var __MapAssetRef__ = default(global::Quantum.MapAssetRef);
            var __Seed__ = default(System.Int32);
            var __Challenge__ = default(System.Int32);
            var __WildCards__ = default(System.Int32);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __BuildingId__ = formatterResolver.GetFormatterWithVerify<global::Quantum.PersistentBuildingId>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 1:
                        __VisitCount__ = MessagePack.Formatters.Int32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 2:
                        __MapAssetRef__ = global::MessagePack.Formatters.AssetRefFormatter<global::Quantum.MapAssetRef>.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 3:
                        __Seed__ = MessagePack.Formatters.Int32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 4:
                        __Challenge__ = MessagePack.Formatters.Int32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    case 5:
                        __WildCards__ = MessagePack.Formatters.Int32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;

            value.BuildingId = __BuildingId__;
            value.VisitCount = __VisitCount__;
            value.MapAssetRef = __MapAssetRef__;
            value.Seed = __Seed__;
            value.Challenge = __Challenge__;
            value.WildCards = __WildCards__;
            return value;
        }
    }

}
namespace MessagePack.Quantum.Extension.Formatters.Quantum.Timeline {
    using System;
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ActionActorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.Timeline.ActionActor>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.Timeline.ActionActor value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null)
            {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 2);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.Timeline.ActionActorReference>().Serialize(ref bytes, offset, value.actorReference, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.Timeline.ActionActor Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return default;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __actorReference__ = default(global::Quantum.Timeline.ActionActorReference);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __actorReference__ = formatterResolver.GetFormatterWithVerify<global::Quantum.Timeline.ActionActorReference>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;

            var ____result = new global::Quantum.Timeline.ActionActor(__actorReference__);
            return ____result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ActionActorReferenceFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.Timeline.ActionActorReference>, global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.Timeline.ActionActorReference value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 2);
            offset += formatterResolver.GetFormatterWithVerify<global::Quantum.Timeline.ActionActorGenerator>().Serialize(ref bytes, offset, value.Generator, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 0);
            return offset - startOffset;
        }

        public global::Quantum.Timeline.ActionActorReference Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            global::Quantum.Timeline.ActionActorReference value = default;
            global::Quantum.Timeline.ActionActorReference nilResult = default;
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset))
            {
                readSize = 1;
                return nilResult;
            }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __Generator__ = default(global::Quantum.Timeline.ActionActorGenerator);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __Generator__ = formatterResolver.GetFormatterWithVerify<global::Quantum.Timeline.ActionActorGenerator>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        offset += readSize;
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        offset += readSize;
                        break;
                }
            }

            readSize = offset - startOffset;

            value.Generator = __Generator__;
            return value;
        }
    }
}
