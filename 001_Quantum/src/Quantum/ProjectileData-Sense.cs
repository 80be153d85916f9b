// The game's own data types that these formatters name: only the members the formatters use.
using Photon.Deterministic;

namespace Quantum
{
    /// <summary>
    /// ExplodeOnHitFlags has no [Flags] attribute, so combining values with bitwise operators is
    /// plain int arithmetic, and ToString prints the number.
    /// </summary>
    public class ProjectileData
    {
        public enum ExplodeOnHitFlags { }
    }
    public enum ProjectileMode { }
    public enum PullFilter { }
    public enum QuantumActionSectionId { }
    /// <summary>
    /// QuestState and QuestStepState are nested in two different outer classes, so each must be
    /// qualified with its outer name.
    /// </summary>
    public class QuantumConditionQuestState
    {
        public enum QuestState { }
    }
    public class QuantumConditionQuestStepState
    {
        public enum QuestStepState { }
    }
    public enum QuantumFPCurveId { }
    /// <summary>
    /// HitColliderType is written QuantumHitCollider.HitColliderType.
    /// </summary>
    public class QuantumHitCollider
    {
        public enum HitColliderType { }
    }
    public enum QuestCategory { }
    public enum RandomTasksEvaluationMode { }
    /// <summary>
    /// RealmDays is nested in this strategy data class and has no named values, so its default is
    /// 0.
    /// </summary>
    public class RareItemMerchantSpawnDirectorStrategyData
    {
        public enum RealmDays { }
    }
    public enum RecipeType { }
    public enum RefinedResourceType { }
    public class ResourceRefineryInteractData
    {
        public enum RotationMode { }
    }
    public enum RespawnFrequency { }
    public enum RespawnMethod { }
    /// <summary>
    /// StateChangeReason and FloorTypeGroup are int-backed enums reachable only through their outer
    /// classes.
    /// </summary>
    public class RoundBasedArenaDirector
    {
        public enum StateChangeReason { }
    }
    public class RunHasRoomsLeftBoonAvailabilityCondition
    {
        public enum FloorTypeGroup { }
    }
    public enum RuneDropType { }
    /// <summary>
    /// ScalingFlags likewise lacks [Flags]. A value such as 3 prints as "3", not as a list of
    /// names.
    /// </summary>
    public enum ScalingFlags { }
    public enum SecondaryItemType { }
    public enum Sense { }
}
