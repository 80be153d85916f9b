// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    /// <summary>
    /// Config is a nested class and ConstraintsSolverType a nested int-backed enum. Both are
    /// reached only through PhysicsCommon.
    /// </summary>
    public class PhysicsCommon
    {
        public class Config { }
        public enum ConstraintsSolverType { }
    }
    public class PhysicsShapeConfig { }
    public class PickUpItemChallengeProgressDirector { }
    public class PickUpItemChallengeProgressDirectorStrategyData { }
    /// <summary>
    /// PickupCollectionType is an enum with default 0, while the sibling EcsPersistentData is a
    /// class with default null.
    /// </summary>
    public class PickupData
    {
        public class EcsPersistentData { }
        public enum PickupCollectionType { }
    }
    public class PickupOrbBoonLogic { }
    public class PickupOrbContents { }
    public class PickupOrbDrop { }
    public class PickupOrbsDrops { }
    public class PlaceHouseItemActionData { }
    public class PlagueAmplifier { }
    public class PlagueAmplifierConfig { }
    public class PlagueBearData { }
    public class PlagueBearMovementData { }
    public class PlagueStatueData { }
    public class PlagueSystemPersistentState { }
    public class PlaguedBearBossAiCoordinatorData { }
    public class PlantSeedActionData { }
}
