// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    /// <summary>
    /// All these classes declare no members, so each new instance is empty and equal only to
    /// itself.
    /// </summary>
    public class ComboData { }
    public class CommandDynamicData { }
    public class CommodityData { }
    public class CommodityDataId { }
    public class CommunityChestActionData { }
    /// <summary>
    /// EcsPersistentData appears nested in several outer classes with the same simple name. This
    /// one is CommunityChestData.EcsPersistentData and is a distinct type from the others.
    /// </summary>
    public class CommunityChestData
    {
        public class EcsPersistentData { }
    }
    public class CommunityChestStaticInstanceData { }
    public class CompleteActivitiesChallengeProgressDirectorStrategyData { }
    public class CompleteActivitiesProgressDirector { }
    public class CompleteBuilderProjectConstructionProgressDirector { }
    public class CompleteBuilderProjectConstructionProgressDirectorStrategyData { }
    public class CompleteCerimCryptRunsChallengeProgressDirector { }
    public class CompleteCerimCryptRunsChallengeProgressDirectorStrategyData { }
    public class ConditionBoundsData { }
    public class ConditionCollection { }
    public class ConsumableBoonLogic { }
    public class ConsumeItemActionData { }
}
