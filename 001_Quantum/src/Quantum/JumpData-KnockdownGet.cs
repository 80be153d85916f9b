// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    public class JumpData { }
    public class JumpPlayerControllerPlugin { }
    public class KickBackConfigData { }
    public class KickBallDirector { }
    public class KickBallDirectorStrategyData { }
    public class KillCountStackingBoonLogic { }
    public class KillCreepHeartActionData { }
    public class KillEnemiesChallengeProgressDirector { }
    public class KillEnemiesChallengeProgressDirectorStrategyData { }
    public class KillEnemiesRandomizedChallengeProgressDirector { }
    public class KillEnemiesRandomizedChallengeProgressDirectorStrategyData { }
    public class KillEntityCinematicStrategyData { }
    /// <summary>
    /// The nested Settings must be referenced through this outer class name exactly as it is
    /// spelled here.
    /// </summary>
    public class KillEntityCinematicStrategytaticInstanceData
    {
        public class Settings { }
    }
    /// <summary>
    /// KillLeverData.EcsPersistentData is its own type, unrelated to the same-named classes nested
    /// elsewhere.
    /// </summary>
    public class KillLeverData
    {
        public class EcsPersistentData { }
    }
    public class KillLeverStaticInstanceData { }
    public class KnockdownGetUpData { }
}
