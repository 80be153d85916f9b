// The game's own data types that these formatters name: only the members the formatters use.
using System.Collections.Generic;
using Photon.Deterministic;

namespace Quantum
{
    /// <summary>
    /// ActionList has no members, so the ActionList fields of QuickItemData, RandomActionData and
    /// RangedAttackData each hold either null or a reference to a shared instance.
    /// </summary>
    public class ActionList { }
    /// <summary>
    /// The byte base type stores each value in one byte, so only 0 to 255 fit. An int variable
    /// holding 300, cast in an unchecked context, becomes 44, because 300 - 256 = 44.
    /// </summary>
    public enum PlagueZoneOpenMethod : byte { }
    /// <summary>
    /// The primary-constructor parameters are used only in the field initializers, where the
    /// right-hand name refers to the parameter. They are therefore not captured as extra hidden
    /// state. There is no parameterless constructor, so both values must be supplied.
    /// </summary>
    public class QuantumWeaponCollider(StackOnlyWeaponCollider2D Collider, WeaponType WeaponType)
    {
        public StackOnlyWeaponCollider2D Collider = Collider;
        public WeaponType WeaponType = WeaponType;
    }
    /// <summary>
    /// Because this is a struct, default(QuestPlagueChangeEvent) and new array elements skip the
    /// primary constructor. ZoneCenter is then the zero vector and the other three fields are enum
    /// value zero. Assignments copy all four fields.
    /// </summary>
    public struct QuestPlagueChangeEvent(FPVector3 ZoneCenter, PlagueQuestDataController.PlagueState PreviousState, PlagueQuestDataController.PlagueState NewState, PlagueZoneOpenMethod OpenMethod)
    {
        public FPVector3 ZoneCenter = ZoneCenter;
        public PlagueQuestDataController.PlagueState PreviousState = PreviousState;
        public PlagueQuestDataController.PlagueState NewState = NewState;
        public PlagueZoneOpenMethod OpenMethod = OpenMethod;
    }
    /// <summary>
    /// The nested types form a tree: this flow holds instructions, each instruction holds the
    /// methods to call and its decorators, and each decorator pairs a method identity with an asset
    /// guid. A null list passed in is stored as given.
    /// </summary>
    public class QuestServableFlowData(List<QuestServableFlowData.QuestServableInstruction> Instructions)
    {
        public List<QuestServableFlowData.QuestServableInstruction> Instructions = Instructions;
        /// <summary>
        /// Pairs one method identity with the decorator list that applies to it. The list type is
        /// written with the full nested path because the decorator class sits two levels down.
        /// </summary>
        public class DecoratorServableMethodDefinition(ServableMethodIdentity ServableMethodIdentity, List<QuestServableFlowData.QuestServableInstruction.QuestServableDecorator> Decorators)
        {
            public ServableMethodIdentity ServableMethodIdentity = ServableMethodIdentity;
            public List<QuestServableFlowData.QuestServableInstruction.QuestServableDecorator> Decorators = Decorators;
        }
        /// <summary>
        /// The two lists are independent fields, so the order of MethodsToCallWhenOpening and the
        /// order of FlowDecorators are kept separately.
        /// </summary>
        public class QuestServableInstruction(List<ServableMethodIdentity> MethodsToCallWhenOpening, List<QuestServableFlowData.QuestServableInstruction.QuestServableDecorator> FlowDecorators)
        {
            public List<ServableMethodIdentity> MethodsToCallWhenOpening = MethodsToCallWhenOpening;
            public List<QuestServableFlowData.QuestServableInstruction.QuestServableDecorator> FlowDecorators = FlowDecorators;
            /// <summary>
            /// Each decorator links a method identity to an AssetGuid, which identifies the
            /// decorator's asset.
            /// </summary>
            public class QuestServableDecorator(ServableMethodIdentity ServableMethodIdentity, AssetGuid DecoratorGuid)
            {
                public ServableMethodIdentity ServableMethodIdentity = ServableMethodIdentity;
                public AssetGuid DecoratorGuid = DecoratorGuid;
            }
        }
        /// <summary>
        /// Has the same shape as DecoratorServableMethodDefinition, with RootEntityGuid added as
        /// the first constructor argument, so positional calls must put the root guid before the
        /// identity.
        /// </summary>
        public class RootServableMethodDefinition(AssetGuid RootEntityGuid, ServableMethodIdentity ServableMethodIdentity, List<QuestServableFlowData.QuestServableInstruction.QuestServableDecorator> Decorators)
        {
            public AssetGuid RootEntityGuid = RootEntityGuid;
            public ServableMethodIdentity ServableMethodIdentity = ServableMethodIdentity;
            public List<QuestServableFlowData.QuestServableInstruction.QuestServableDecorator> Decorators = Decorators;
        }
    }
    /// <summary>
    /// All four constructor parameters are AssetGuid, including MultiCellMapData. Swapping two of
    /// them in a positional call still compiles, so named arguments are the only guard on their
    /// order.
    /// </summary>
    public class QuestToDirectorsMapping(AssetGuid QuestDataConfigGuid, AssetGuid QuestRuntimeConfigGuid, AssetGuid QuestRuleSectionDatumGuid, AssetGuid MultiCellMapData)
    {
        public AssetGuid QuestDataConfigGuid = QuestDataConfigGuid;
        public AssetGuid QuestRuntimeConfigGuid = QuestRuntimeConfigGuid;
        public AssetGuid QuestRuleSectionDatumGuid = QuestRuleSectionDatumGuid;
        public AssetGuid MultiCellMapData = MultiCellMapData;
    }
    /// <summary>
    /// Nine positional parameters, six of them FP. Exchanging adjacent ones such as CastTime and
    /// DecayTime compiles without complaint. FP is Photon's deterministic fixed-point type, so
    /// these durations and distances avoid floating-point differences between machines.
    /// </summary>
    public class QuickItemData(FP ExpirationDuration, FP ActivationDistance, FP CoolDown, int UsageLifetime, FP ActivationDuration, FP CastTime, FP DecayTime, ActionList BombActions, bool ShowDecayOnExplosion)
    {
        public FP ExpirationDuration = ExpirationDuration;
        public FP ActivationDistance = ActivationDistance;
        public FP CoolDown = CoolDown;
        public int UsageLifetime = UsageLifetime;
        public FP ActivationDuration = ActivationDuration;
        public FP CastTime = CastTime;
        public FP DecayTime = DecayTime;
        public ActionList BombActions = BombActions;
        public bool ShowDecayOnExplosion = ShowDecayOnExplosion;
    }
    /// <summary>
    /// This class has no constructor. A new instance starts with QuickItemData and StepOutput null,
    /// Player, MyController and both vectors at their default values, the two ints at 0 and both
    /// flags false, until the fields are assigned.
    /// </summary>
    public class QuickItemPlayerControllerPlugin
    {
        public QuickItemData QuickItemData;
        public PlayerQuickStep.StepOutput StepOutput;
        public PlayerRef Player;
        public EntityRef MyController;
        public FPVector2 StepDirection;
        public FPVector3 ProjectilePosition;
        public int LastFramePressed;
        public int CurrentExpirationTime;
        public bool HasAvailableCharge;
        public bool PlayerHitQuickItemBounds;
    }
    /// <summary>
    /// CellAssetRef holds a CellAsset object reference, not an asset reference type, so it is null
    /// unless one is passed in.
    /// </summary>
    public class QuickStepData(FP ChargeReplenishDuration, FP DecayCooldown, FP HitExtendDashAmountFramesPerSecond, FP ImperviousFrames, CellAsset CellAssetRef, int ExtraCharges)
    {
        public FP ChargeReplenishDuration = ChargeReplenishDuration;
        public FP DecayCooldown = DecayCooldown;
        public FP HitExtendDashAmountFramesPerSecond = HitExtendDashAmountFramesPerSecond;
        public FP ImperviousFrames = ImperviousFrames;
        public CellAsset CellAssetRef = CellAssetRef;
        public int ExtraCharges = ExtraCharges;
    }
    /// <summary>
    /// Twelve parameters: eleven FP values followed by one bool. The FP ones share a type, so a
    /// positional call that shifts one argument still compiles.
    /// </summary>
    public class RPGRegionData(FP NumberOfMonstersKilledMultiplier, FP HordeTimerInSecondsMultiplier, FP NumberOfDarksidePhasesMultiplier, FP HordeMonsterReductionMultiplier, FP TrapCoinDropMultiplier, FP ExtraMonstersAddDarkness, FP SecondBossTimerMultiplier, FP ThirdBossTimerMultiplier, FP ComaTimeMultiplier, FP BossHealthMultiplier, FP DarknessDecayMultiplier, bool MarkOfCooldownRemoved)
    {
        public FP NumberOfMonstersKilledMultiplier = NumberOfMonstersKilledMultiplier;
        public FP HordeTimerInSecondsMultiplier = HordeTimerInSecondsMultiplier;
        public FP NumberOfDarksidePhasesMultiplier = NumberOfDarksidePhasesMultiplier;
        public FP HordeMonsterReductionMultiplier = HordeMonsterReductionMultiplier;
        public FP TrapCoinDropMultiplier = TrapCoinDropMultiplier;
        public FP ExtraMonstersAddDarkness = ExtraMonstersAddDarkness;
        public FP SecondBossTimerMultiplier = SecondBossTimerMultiplier;
        public FP ThirdBossTimerMultiplier = ThirdBossTimerMultiplier;
        public FP ComaTimeMultiplier = ComaTimeMultiplier;
        public FP BossHealthMultiplier = BossHealthMultiplier;
        public FP DarknessDecayMultiplier = DarknessDecayMultiplier;
        public bool MarkOfCooldownRemoved = MarkOfCooldownRemoved;
        /// <summary>
        /// Id is nested here and is used as the key type in RPGRegionDataId. With no named members,
        /// its default is 0.
        /// </summary>
        public enum Id { }
    }
    /// <summary>
    /// A struct pairing a 2D fixed-point position with an Id. Its default value is the zero vector
    /// with Id 0, and the constructor does not run for array elements.
    /// </summary>
    public struct RPGRegionDataId(FPVector2 Position, RPGRegionData.Id Id)
    {
        public FPVector2 Position = Position;
        public RPGRegionData.Id Id = Id;
    }
    /// <summary>
    /// StrategyData supplies the strings, while the timer and four counters are separate mutable
    /// fields, so the counts start at whatever the constructor is given.
    /// </summary>
    public class RandolphGestureTutorialDirector(RandolphGestureTutorialDirectorStrategyData StrategyData, FP CurrentTimer, int TotalDashCount, int TotalRollCount, int TotalLongAttackCount, int TotalQuickAttackCount)
    {
        public RandolphGestureTutorialDirectorStrategyData StrategyData = StrategyData;
        public FP CurrentTimer = CurrentTimer;
        public int TotalDashCount = TotalDashCount;
        public int TotalRollCount = TotalRollCount;
        public int TotalLongAttackCount = TotalLongAttackCount;
        public int TotalQuickAttackCount = TotalQuickAttackCount;
    }
    /// <summary>
    /// All eight parameters share the type AssetRef&lt;LocalizationString&gt;, so the prompt
    /// strings and the success strings can be swapped in a positional call without any compile
    /// error.
    /// </summary>
    public class RandolphGestureTutorialDirectorStrategyData(AssetRef<LocalizationString> DashString, AssetRef<LocalizationString> RollString, AssetRef<LocalizationString> QuickAttackString, AssetRef<LocalizationString> LongAttackString, AssetRef<LocalizationString> SuccessfulDashString, AssetRef<LocalizationString> SuccessfulRollString, AssetRef<LocalizationString> SuccessfulLongAttackString, AssetRef<LocalizationString> SuccessfulQuickAttackString)
    {
        public AssetRef<LocalizationString> DashString = DashString;
        public AssetRef<LocalizationString> RollString = RollString;
        public AssetRef<LocalizationString> QuickAttackString = QuickAttackString;
        public AssetRef<LocalizationString> LongAttackString = LongAttackString;
        public AssetRef<LocalizationString> SuccessfulDashString = SuccessfulDashString;
        public AssetRef<LocalizationString> SuccessfulRollString = SuccessfulRollString;
        public AssetRef<LocalizationString> SuccessfulLongAttackString = SuccessfulLongAttackString;
        public AssetRef<LocalizationString> SuccessfulQuickAttackString = SuccessfulQuickAttackString;
    }
    /// <summary>
    /// RandomActions and ActionPickUpEnd are both ActionList, and Duration is FP. ActionsLeft is a
    /// plain int and has no range check.
    /// </summary>
    public class RandomActionData(ActionList RandomActions, ActionList ActionPickUpEnd, FP Duration, int ActionsLeft)
    {
        public ActionList RandomActions = RandomActions;
        public ActionList ActionPickUpEnd = ActionPickUpEnd;
        public FP Duration = Duration;
        public int ActionsLeft = ActionsLeft;
    }
    /// <summary>
    /// The bakedData field is lower-case to match its parameter. It holds the nested BakedData
    /// class by reference, so copies of a RangedAttackData share one BakedData.
    /// </summary>
    public class RangedAttackData(ActionList RangedAttackActions, RangedAttackData.BakedData bakedData, int ActionsLength)
    {
        public ActionList RangedAttackActions = RangedAttackActions;
        public RangedAttackData.BakedData bakedData = bakedData;
        public int ActionsLength = ActionsLength;
        /// <summary>
        /// Two bool flags set only through the constructor. There is no parameterless constructor.
        /// </summary>
        public class BakedData(bool Locked, bool RefilledToday)
        {
            public bool Locked = Locked;
            public bool RefilledToday = RefilledToday;
        }
    }
    /// <summary>
    /// ServableMethodIdentity has no members, so the quest flow types above compare identities only
    /// by reference.
    /// </summary>
    public class ServableMethodIdentity { }
    public class StackOnlyWeaponCollider2D { }
    /// <summary>
    /// WeaponType has the default int backing and no named values. It is stored by value in
    /// QuantumWeaponCollider.
    /// </summary>
    public enum WeaponType { }
}
