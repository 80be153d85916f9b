using System;

namespace Moon.Profiling
{
    public readonly partial struct SampleSourceHandle : IEquatable<SampleSourceHandle>, IComparable<SampleSourceHandle>
    {
        public static SampleSourceHandle SynchronizeStaticEntitiesVtQ { get; }
        public static SampleSourceHandle UnloadSceneTimesliced { get; }
        public static SampleSourceHandle UpdateStreamingGraph { get; }
        public static SampleSourceHandle UpdateWorldStreaming { get; }
        public static SampleSourceHandle DestructibleViewUpdate { get; }
        public static SampleSourceHandle LocalPhysicObjectsUpdate { get; }
        public static SampleSourceHandle LocalPhysicGroupUpdate { get; }
        public static SampleSourceHandle ViewSidePickupOrbsUpdate { get; }
        public static SampleSourceHandle DebrisUpdate { get; }
        public static SampleSourceHandle FarmableResourceViewUpdate { get; }
        public static SampleSourceHandle CuttableTreeViewUpdate { get; }
        public static SampleSourceHandle StaticPickupViewUpdate { get; }
        public static SampleSourceHandle TriggerZoneViewUpdate { get; }
        public static SampleSourceHandle LadderViewUpdate { get; }
        public static SampleSourceHandle BonfireViewUpdate { get; }
        public static SampleSourceHandle MovingPlatformViewUpdate { get; }
        public static SampleSourceHandle GeneralInteractableViewUpdate { get; }
        public static SampleSourceHandle ContainerViewUpdate { get; }
        public static SampleSourceHandle CinematicSetupViewUpdate { get; }
        public static SampleSourceHandle PlayerControllerViewUpdate { get; }
        public static SampleSourceHandle CharacterViewUpdate { get; }
        public static SampleSourceHandle NpcInstanceViewUpdate { get; }
        public static SampleSourceHandle AimDataViewUpdate { get; }
        public static SampleSourceHandle PairedActionViewUpdate { get; }
        public static SampleSourceHandle StaticAnimatedEntityViewUpdate { get; }
        public static SampleSourceHandle TimelineEntityViewUpdate { get; }
        public static SampleSourceHandle CinematicVisibilityUpdate { get; }
        public static SampleSourceHandle DroppedItemBagViewUpdate { get; }
        public static SampleSourceHandle HouseItemViewUpdate { get; }
        public static SampleSourceHandle ProjectileViewUpdate { get; }
        public static SampleSourceHandle ChainedMagicCascadeViewUpdate { get; }
        public static SampleSourceHandle DamageTotemEntityViewUpdate { get; }
        public static SampleSourceHandle ExplosiveTrapViewUpdate { get; }
        public static SampleSourceHandle GenericMagicCascadeViewUpdate { get; }
        public static SampleSourceHandle LinearShockwaveViewUpdate { get; }
        public static SampleSourceHandle SimplifiedStartLoopEndEntityViewUpdate { get; }
        public static SampleSourceHandle PickupViewUpdate { get; }
        public static SampleSourceHandle ObjectFaderSystemUpdate { get; }
        public static SampleSourceHandle DitheredTransparencyAnimatorSystemUpdate { get; }
        public static SampleSourceHandle PlayerCameraMeshTrailManagerUpdate { get; }
        public static SampleSourceHandle RevisedInputManualPollerUpdate { get; }
        public static SampleSourceHandle CoreUpdate { get; }
        public static SampleSourceHandle ParticlesKillboxManagerUpdate { get; }
        public static SampleSourceHandle ForsakenStandaloneInputModuleProcess { get; }
        public static SampleSourceHandle PlayerControllerViewLateUpdate { get; }
        public static SampleSourceHandle StatusEffectsHUD { get; }
        public static SampleSourceHandle ZoneSystemPositionPass { get; }
        public static SampleSourceHandle ZoneSystemUpdatePass { get; }
        public static SampleSourceHandle WriteCameraInfoSharingWithQuantum { get; }
        public static SampleSourceHandle ReadCameraInfoSharingWithQuantum { get; }
        public static SampleSourceHandle GameStateMachine_Update { get; }
        public static SampleSourceHandle EntityStatsView { get; }
        public static SampleSourceHandle DelayedFillImage { get; }
        public static SampleSourceHandle CharacterBloodAmount { get; }
        public static SampleSourceHandle Birds { get; }
        public static SampleSourceHandle FluxyContainers { get; }
        public static SampleSourceHandle FluxyTargets { get; }
        public static SampleSourceHandle SplineComputer { get; }
        public static SampleSourceHandle SplineUser { get; }
        public static SampleSourceHandle SolverManager { get; }
        public static SampleSourceHandle Fluids { get; }
        public static SampleSourceHandle CritterSpawnPoints { get; }
        public static SampleSourceHandle HintZoneViews { get; }
        public static SampleSourceHandle TutorialZones { get; }
        public static SampleSourceHandle WeaponEnchantmentEffects { get; }
        public static SampleSourceHandle WeaponEnchantments { get; }
        public static SampleSourceHandle CharacterAffixViews { get; }
        public static SampleSourceHandle CharacterViewEffectsUpdate { get; }
        public static SampleSourceHandle CharacterViewEffectsLateUpdate { get; }
        public static SampleSourceHandle CharacterReactiveForcesUpdate { get; }
        public static SampleSourceHandle ActivateViewBasedOnCondition { get; }
        public static SampleSourceHandle ParameterZones { get; }
        public static SampleSourceHandle ApplyForces { get; }
    }
}
