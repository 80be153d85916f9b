// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    /// <summary>
    /// These are all member-less classes, so each can be created with new and holds no state of its
    /// own.
    /// </summary>
    public class BoonsConfig { }
    public class BossBattleDirector { }
    public class BossBattleDirectorStrategyData { }
    public class BossBattleIntroOutroDirector { }
    /// <summary>
    /// CinematicDetails is a nested class, so other code must name it
    /// BossBattleIntroOutroDirectorStrategyData.CinematicDetails.
    /// </summary>
    public class BossBattleIntroOutroDirectorStrategyData
    {
        public class CinematicDetails { }
    }
    public class BossBattleResetDirector { }
    public class BossBattleResetDirectorId { }
    public class BossBattleResetDirectorStrategyData { }
    public class BossEnemySpawnerOverride { }
    public class BossGateData { }
    public class BossGateStaticInstanceData { }
    public class BountyActivityProviderPersistentState { }
    public class BountyProgressDirector { }
    public class BountyProgressDirectorId { }
    public class BountyProgressDirectorStrategyData { }
    public class BowAttackAimConfig { }
    public class BowAttackChargedResolveBakedData { }
}
