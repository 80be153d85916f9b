// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    /// <summary>
    /// These structs have no fields, so every value equals its default and copying them carries no
    /// data.
    /// </summary>
    public struct ActivityStatus { }
    public struct AssetRefCollectableGestureData { }
    public struct AssetRefEnchantGemItemData { }
    public struct AssetRefFarmableCropData { }
    /// <summary>
    /// EcsPersistentData is a class and EcsPersistentTile is a struct, so the first is shared by
    /// reference and the second is copied on assignment.
    /// </summary>
    public class FarmableGroundData
    {
        public class EcsPersistentData { }
        public struct EcsPersistentTile { }
    }
    /// <summary>
    /// PersistentData is a struct nested in a class. Outside code names it
    /// FogOfWarSystem.PersistentData.
    /// </summary>
    public class FogOfWarSystem
    {
        public struct PersistentData { }
    }
    public class RealmPlayerSpawnData { }
    public struct StreamingNodeDangerLevelPersistentState { }
}
namespace Quantum.Activity
{
    /// <summary>
    /// Both nested types live in the Quantum.Activity namespace and must be qualified through
    /// ActivitiesRealmSerializedData.
    /// </summary>
    public class ActivitiesRealmSerializedData
    {
        public class RandomizedTreasureHuntChallengeActivityPersistentState { }
        public struct RewardDistributionPersistentState { }
    }
}
