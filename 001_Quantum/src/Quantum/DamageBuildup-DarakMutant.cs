// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    /// <summary>
    /// These are plain member-less classes deriving from object. Their default value is null
    /// wherever a field of their type is left unassigned.
    /// </summary>
    public class DamageBuildupPayload { }
    public class DamageEventAmountProvider { }
    public class DamageEventConditions { }
    public class DamagePayload { }
    public class DamagePayloadBalanceData { }
    public class DamageProxyCondition { }
    public class DamageReceiverData { }
    /// <summary>
    /// This EcsPersistentData is a separate type from the same-named classes in CommunityChestData,
    /// KillLeverData and PickupData, despite the shared simple name.
    /// </summary>
    public class DamageReceivingLeverData
    {
        public class EcsPersistentData { }
    }
    public class DamageReceivingLeverStaticInstanceData { }
    public class DamageResolvedPayloadEventData { }
    public class DamageResolverData { }
    public class DamageSchoolCondition { }
    public class DamageSchoolOverrideModifier { }
    public class DamageTotemEntityData { }
    public class DamageVolume { }
    public class DamageVolumeId { }
    public class DarakMutantAiControllerData { }
}
