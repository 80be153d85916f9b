// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    public class PushPullBlockStaticInstanceData { }
    public class PuzzleData
    {
        public class EcsPersistentData { }
    }
    /// <summary>
    /// PersistentState sits two levels deep and is reached as
    /// PuzzleStaticInstanceData.PersistentStateCollection.PersistentState. The middle class
    /// declares no collection field of its own.
    /// </summary>
    public class PuzzleStaticInstanceData
    {
        public class PersistentStateCollection
        {
            public class PersistentState { }
        }
    }
    public class QGroup { }
    public class QGroupInstanceData { }
    /// <summary>
    /// FrameRecord and MiniProfileReport are nested classes with no members, so instances hold no
    /// data.
    /// </summary>
    public class QProfilerAPI
    {
        public class FrameRecord { }
        public class MiniProfileReport { }
    }
    /// <summary>
    /// BoneInfo and MarkerInfo are nested classes, reached through QuantumAnimationData.
    /// </summary>
    public class QuantumAnimationData
    {
        public class BoneInfo { }
        public class MarkerInfo { }
    }
    /// <summary>
    /// These condition classes declare no base type and no members, so they share nothing beyond
    /// object.
    /// </summary>
    public class QuantumConditionAllPlayersAreInChunk { }
    public class QuantumConditionBoonAvailabilityCondition { }
    public class QuantumConditionDistanceToPlayer { }
    public class QuantumConditionHasBoon { }
}
