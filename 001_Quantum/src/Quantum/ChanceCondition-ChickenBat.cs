// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    public class ChanceCondition { }
    public class ChanceConfig { }
    public class ChanningData { }
    public class CharacterControllerData { }
    public class CharacterCustomization { }
    /// <summary>
    /// The four nested config classes are independent types. Nesting gives them no link to a
    /// CharacterData instance.
    /// </summary>
    public class CharacterData
    {
        public class BasicColliderConfig { }
        public class CharacterScaleConfig { }
        public class ColliderConfig { }
        public class DamageReceiverConfig { }
    }
    public class ChargeData { }
    /// <summary>
    /// BakedData exists under several outer types in this namespace, so it must always be written
    /// with its outer name, here ChargedMagicActionData.BakedData.
    /// </summary>
    public class ChargedMagicActionData
    {
        public class BakedData { }
    }
    public class ChargerAttackData { }
    /// <summary>
    /// ChecksumEntry is nested in ChecksumFile and, like its outer class, declares no members.
    /// </summary>
    public class ChecksumFile
    {
        public class ChecksumEntry { }
    }
    public class ChickenBatAiControllerData { }
    public class ChickenBatBossBattleDirector { }
    public class ChickenBatBossBattleDirectorStrategyData { }
}
