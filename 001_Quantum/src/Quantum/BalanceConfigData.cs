// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    /// <summary>
    /// Every nested config here is a struct, so assigning one copies it whole, and a default value
    /// has all fields zeroed.
    /// </summary>
    public class BalanceConfigData
    {
        public struct GameProgressionConfig { }
        public struct HealthRallyConfig { }
        public struct HeroStatsConfig { }
        public struct HungerConfig { }
        public struct ItemConfig { }
        public struct LootConfig { }
        public struct ModifiersConfig { }
        public struct NearbyEnemiesCustomScalerConfig { }
        public struct PoiseConfig { }
        public struct ProgressionConfig { }
        /// <summary>
        /// RarityDefinition is nested two levels deep and must be written
        /// BalanceConfigData.RarityConfig.RarityDefinition outside these types.
        /// </summary>
        public struct RarityConfig
        {
            public struct RarityDefinition { }
        }
        public struct ResistanceConfig { }
        public struct ShieldConfig { }
        public struct StaggerConfig { }
        public struct SurfaceDamageConfig { }
        public struct ToolsConfig { }
    }
}
