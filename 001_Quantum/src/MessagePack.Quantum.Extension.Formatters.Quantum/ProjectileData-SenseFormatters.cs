#pragma warning disable 219
#pragma warning disable 168

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuestStepStateFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumConditionQuestStepState.QuestStepState>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumConditionQuestStepState.QuestStepState value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.QuantumConditionQuestStepState.QuestStepState Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.QuantumConditionQuestStepState.QuestStepState)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

#pragma warning restore 168
#pragma warning restore 219

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ExplodeOnHitFlagsFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ProjectileData.ExplodeOnHitFlags>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ProjectileData.ExplodeOnHitFlags value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.ProjectileData.ExplodeOnHitFlags Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.ProjectileData.ExplodeOnHitFlags)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ProjectileModeFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ProjectileMode>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ProjectileMode value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.ProjectileMode Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.ProjectileMode)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class PullFilterFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PullFilter>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.PullFilter value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.PullFilter Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.PullFilter)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuantumActionSectionIdFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumActionSectionId>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumActionSectionId value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.QuantumActionSectionId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.QuantumActionSectionId)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuestStateFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumConditionQuestState.QuestState>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumConditionQuestState.QuestState value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.QuantumConditionQuestState.QuestState Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.QuantumConditionQuestState.QuestState)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuantumFPCurveIdFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumFPCurveId>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumFPCurveId value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.QuantumFPCurveId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.QuantumFPCurveId)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HitColliderTypeFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuantumHitCollider.HitColliderType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuantumHitCollider.HitColliderType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.QuantumHitCollider.HitColliderType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.QuantumHitCollider.HitColliderType)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class QuestCategoryFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.QuestCategory>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.QuestCategory value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.QuestCategory Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.QuestCategory)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RandomTasksEvaluationModeFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RandomTasksEvaluationMode>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RandomTasksEvaluationMode value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.RandomTasksEvaluationMode Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.RandomTasksEvaluationMode)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RealmDaysFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RareItemMerchantSpawnDirectorStrategyData.RealmDays>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RareItemMerchantSpawnDirectorStrategyData.RealmDays value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.RareItemMerchantSpawnDirectorStrategyData.RealmDays Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.RareItemMerchantSpawnDirectorStrategyData.RealmDays)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RecipeTypeFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RecipeType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RecipeType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.RecipeType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.RecipeType)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RefinedResourceTypeFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RefinedResourceType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RefinedResourceType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.RefinedResourceType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.RefinedResourceType)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RotationModeFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ResourceRefineryInteractData.RotationMode>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ResourceRefineryInteractData.RotationMode value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.ResourceRefineryInteractData.RotationMode Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.ResourceRefineryInteractData.RotationMode)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ResourceTypeFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ResourceType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ResourceType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.ResourceType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.ResourceType)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RespawnFrequencyFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RespawnFrequency>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RespawnFrequency value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.RespawnFrequency Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.RespawnFrequency)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RespawnMethodFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RespawnMethod>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RespawnMethod value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.RespawnMethod Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.RespawnMethod)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class StateChangeReasonFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RoundBasedArenaDirector.StateChangeReason>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RoundBasedArenaDirector.StateChangeReason value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.RoundBasedArenaDirector.StateChangeReason Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.RoundBasedArenaDirector.StateChangeReason)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class FloorTypeGroupFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RunHasRoomsLeftBoonAvailabilityCondition.FloorTypeGroup>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RunHasRoomsLeftBoonAvailabilityCondition.FloorTypeGroup value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.RunHasRoomsLeftBoonAvailabilityCondition.FloorTypeGroup Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.RunHasRoomsLeftBoonAvailabilityCondition.FloorTypeGroup)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class RuneDropTypeFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RuneDropType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RuneDropType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.RuneDropType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.RuneDropType)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class EffectTargetFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RushEffectBoonLogic.EffectTarget>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.RushEffectBoonLogic.EffectTarget value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.RushEffectBoonLogic.EffectTarget Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.RushEffectBoonLogic.EffectTarget)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ScalingFlagsFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ScalingFlags>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ScalingFlags value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.ScalingFlags Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.ScalingFlags)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class SecondaryItemTypeFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SecondaryItemType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.SecondaryItemType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.SecondaryItemType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.SecondaryItemType)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using System.Buffers;
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class SenseFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.Sense>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.Sense value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
            return offset - startOffset;
        }

        public global::Quantum.Sense Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.Sense)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}
