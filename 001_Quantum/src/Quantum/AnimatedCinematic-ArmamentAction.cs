// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    /// <summary>
    /// Baked and Settings are nested classes with no members. Any two instances of either are
    /// distinct objects with nothing to compare.
    /// </summary>
    public class AnimatedCinematicStrategyStaticInstanceData
    {
        public class Baked { }
        public class Settings { }
    }
    public class ApplyStatusOnSprintModifier { }
    public class ApplyToSpawnedEnemiesBoonLogic { }
    public class ArenaDangerZoneData { }
    public class ArenaDangerZoneStaticInstanceData { }
    public class ArenaMapData { }
    public class ArenaMasterData { }
    public class ArenaPVPDirector { }
    public class ArenaPVPDirectorId { }
    public class ArenaPVPDirectorStrategyData { }
    public class ArenaPickupData { }
    public class ArenaPickupStaticInstanceData { }
    /// <summary>
    /// TeamData is reached as ArenaSetupData.TeamData. It is a class, so several setups may refer
    /// to the same team object.
    /// </summary>
    public class ArenaSetupData
    {
        public class TeamData { }
    }
    public class ArenaSpawnPoint { }
    public class ArmamentActionSelectionData { }
}
