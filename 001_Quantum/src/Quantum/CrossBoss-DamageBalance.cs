// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    /// <summary>
    /// None of these classes declares a member or a base type, so each derives directly from object
    /// and carries no state.
    /// </summary>
    public class CrossBossGateActionData { }
    public class CrucibleAltarInteractableData { }
    public class CrucibleConfig { }
    public class CrucibleEndOfFloorCinematicActionData { }
    public class CrucibleFloorFinishedLeverData { }
    public class CrucibleFloorFinishedLeverStaticInstanceData { }
    public class CruciblePlayerControllerPlugin { }
    public class CrucibleTeleportActionData { }
    public class CrucibleUpgradesQuestDirector { }
    public class CrucibleUpgradesQuestDirectorStrategyData { }
    public class CullingGroupSettings { }
    public class CurveData { }
    public class CurveEvent { }
    public class CustomAmountScaler { }
    public class CustomDamageModifier { }
    public class CuttableTreeTrunkEntityData { }
    public class DamageAmountCondition { }
    public class DamageBalanceData { }
}
