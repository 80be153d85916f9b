/*
 * Exposes a fixed catalog of SampleSourceHandle values as static read-only properties, and each
 * one builds a new handle from a string literal every time it is read. The handle is a readonly
 * struct that implements IEquatable and IComparable, so callers can reach a known source by
 * property name and then compare or sort handles without retyping the text. The properties hold no
 * state and are not cached, so they can be read in any order and from anywhere.
 */
using System;

namespace Moon.Profiling
{
	public readonly partial struct SampleSourceHandle : IEquatable<SampleSourceHandle>, IComparable<SampleSourceHandle>
	{
		/// <summary>
		/// Each getter is expression-bodied, so it constructs a handle on every access instead of
		/// storing one. The literal is what the handle is built from, and the property name is only
		/// how callers reach it.
		/// </summary>
		public static SampleSourceHandle ToggleGroupsBasedOnWeather => new SampleSourceHandle("ToggleGroupsBasedOnWeather");

		public static SampleSourceHandle GrounderFBBIKs => new SampleSourceHandle("GrounderFBBIKs");

		public static SampleSourceHandle LightSourceNoise => new SampleSourceHandle("LightSourceNoise");

		public static SampleSourceHandle MeshTrails => new SampleSourceHandle("MeshTrails");

		/// <summary>
		/// The literals mix separators such as "::", "_", ".", "-&gt;", spaces and parentheses, and
		/// each is passed exactly as written. Renaming a property leaves its literal untouched, but
		/// editing a literal changes what the handle is built from.
		/// </summary>
		public static SampleSourceHandle BloodSpawnerUpdate => new SampleSourceHandle("BloodSpawner::Update");

		public static SampleSourceHandle BloodSpillSpawnerUpdate => new SampleSourceHandle("BloodSpillSpawner::Update");

		public static SampleSourceHandle RiggedParticlesUpdate => new SampleSourceHandle("RiggedParticles_Update");

		public static SampleSourceHandle ClothSimulationTotal => new SampleSourceHandle("ClothSimulation_Total");

		public static SampleSourceHandle MoonClothForceFields => new SampleSourceHandle("MoonCloth_ForceFields");

		/// <summary>
		/// The property has a Stat_ prefix that its literal "WwisePositionSync.Tasks" does not
		/// have. Code that works from the text sees only the literal.
		/// </summary>
		public static SampleSourceHandle Stat_WwisePositionSyncTasks => new SampleSourceHandle("WwisePositionSync.Tasks");

		public static SampleSourceHandle QuantumThreadLock => new SampleSourceHandle("QuantumThread->Lock()");

		public static SampleSourceHandle AudioManager_SpacialRoomUpdate => new SampleSourceHandle("AudioManager.SpacialRoomUpdate");

		public static SampleSourceHandle AudioManager_SoundHostUpdate => new SampleSourceHandle("AudioManager.SoundHostUpdate");

		public static SampleSourceHandle HumanoidViewAvatar_BoneIterator => new SampleSourceHandle("HumanoidViewAvatar.BoneIterator");

		public static SampleSourceHandle HandleTelemetryUpdate => new SampleSourceHandle("HandleTelemetry_Update");

		public static SampleSourceHandle Telemetria_ProcessQueue => new SampleSourceHandle("Telemetria_ProcessQueue");

		public static SampleSourceHandle BugReporter_Update => new SampleSourceHandle("BugReporter_Update");

		public static SampleSourceHandle ImguiToolsHost_Tick => new SampleSourceHandle("ImguiToolsHost_Tick");

		/// <summary>
		/// The property name and the literal differ here: NpcInstances is built from "NPC
		/// Instances", which uses different casing and contains a space.
		/// </summary>
		public static SampleSourceHandle NpcInstances => new SampleSourceHandle("NPC Instances");

		/// <summary>
		/// GibSystems is built from the singular "GibSystem". GibSystem_GibBone further down uses
		/// the same word followed by ".GibBone".
		/// </summary>
		public static SampleSourceHandle GibSystems => new SampleSourceHandle("GibSystem");

		public static SampleSourceHandle UpdateReflectionPlanes => new SampleSourceHandle("UpdateReflectionPlanes");

		public static SampleSourceHandle DeferredActions => new SampleSourceHandle("DeferredActions");

		public static SampleSourceHandle FluxySolverUpdate => new SampleSourceHandle("FluxySolver_Update");

		public static SampleSourceHandle ProcessTreeLifecycleEvents => new SampleSourceHandle("ProcessTreeLifecycleEvents");

		/// <summary>
		/// DelayedIntegration and its _Test and _ObjOps variants are three separate literals. The
		/// shared prefix is only a naming pattern and is not a link that this code enforces.
		/// </summary>
		public static SampleSourceHandle DelayedIntegration => new SampleSourceHandle("DelayedIntegration");

		public static SampleSourceHandle DelayedIntegration_Test => new SampleSourceHandle("DelayedIntegration_Test");

		public static SampleSourceHandle DelayedIntegration_ObjOps => new SampleSourceHandle("DelayedIntegration_ObjOps");

		public static SampleSourceHandle PreCullPass => new SampleSourceHandle("PreCullPass");

		/// <summary>
		/// The six PreCullPass:: entries come in Active/Total pairs for renderers, clusters and
		/// scenes. Each pair is two independent literals, so nothing here ties an Active value to
		/// its Total.
		/// </summary>
		public static SampleSourceHandle PreCullPass_ActiveRenderers => new SampleSourceHandle("PreCullPass::ActiveRenderers");

		public static SampleSourceHandle PreCullPass_TotalRenderers => new SampleSourceHandle("PreCullPass::TotalRenderers");

		public static SampleSourceHandle PreCullPass_ActiveClusters => new SampleSourceHandle("PreCullPass::ActiveClusters");

		public static SampleSourceHandle PreCullPass_TotalClusters => new SampleSourceHandle("PreCullPass::TotalClusters");

		public static SampleSourceHandle PreCullPass_ActiveScenes => new SampleSourceHandle("PreCullPass::ActiveScenes");

		public static SampleSourceHandle PreCullPass_TotalScenes => new SampleSourceHandle("PreCullPass::TotalScenes");

		public static SampleSourceHandle PlayerCameraUpdate => new SampleSourceHandle("PlayerCameraUpdate");

		/// <summary>
		/// TotalTimeslicingBudgetUsed orders its words differently from its literal
		/// "Timeslicing::TotalBudgetUsed". The literal keeps the "Timeslicing::" prefix shared by
		/// the nine properties that follow.
		/// </summary>
		public static SampleSourceHandle TotalTimeslicingBudgetUsed => new SampleSourceHandle("Timeslicing::TotalBudgetUsed");

		public static SampleSourceHandle Timeslicing_UnityPreload => new SampleSourceHandle("Timeslicing::UnityPreload");

		public static SampleSourceHandle Timeslicing_ViewInstantiation => new SampleSourceHandle("Timeslicing::ViewInstantiation");

		public static SampleSourceHandle Timeslicing_ViewDestruction => new SampleSourceHandle("Timeslicing::ViewDestruction");

		public static SampleSourceHandle Timeslicing_ViewBinding => new SampleSourceHandle("Timeslicing::ViewBinding");

		public static SampleSourceHandle Timeslicing_UnloadScene => new SampleSourceHandle("Timeslicing::UnloadScene");

		public static SampleSourceHandle Timeslicing_CinematicCastPreload => new SampleSourceHandle("Timeslicing::CinematicCastPreload");

		public static SampleSourceHandle Timeslicing_Enable => new SampleSourceHandle("Timeslicing::Enable");

		public static SampleSourceHandle Timeslicing_GC => new SampleSourceHandle("Timeslicing::GC");

		public static SampleSourceHandle Timeslicing_AsyncInstantiationAwake => new SampleSourceHandle("Timeslicing::AsyncInstantiationAwake");

		public static SampleSourceHandle QuantumViewAssetLoadCallbacks => new SampleSourceHandle("QuantumViewAssetLoadCallbacks");

		/// <summary>
		/// Pooled, unpooled and intentionally unpooled instantiation are three distinct literals
		/// that differ only in their suffix. The intentional case is not derived from the unpooled
		/// one.
		/// </summary>
		public static SampleSourceHandle InstantiationPooled => new SampleSourceHandle("Instantiation(pooled)");

		public static SampleSourceHandle InstantiationUnpooled => new SampleSourceHandle("Instantiation(unpooled)");

		public static SampleSourceHandle InstantiationUnpooledIntentional => new SampleSourceHandle("Instantiation(unpooled) - intentional");

		public static SampleSourceHandle DestructionPooled => new SampleSourceHandle("Destruction(pooled)");

		public static SampleSourceHandle DestructionUnpooled => new SampleSourceHandle("Destruction(unpooled)");

		public static SampleSourceHandle PoolingSystem_Update => new SampleSourceHandle("PoolingSystem_Update");

		public static SampleSourceHandle PoolingSystem_UpdateLoadsAndClones => new SampleSourceHandle("PoolingSystem_UpdateLoadsAndClones");

		public static SampleSourceHandle PoolingSystem_UpdateInstantiations => new SampleSourceHandle("PoolingSystem_UpdateInstantiations");

		/// <summary>
		/// PoolingSystem_Activate is shorter than its literal
		/// "PoolingSystem_ActivateSpawnedInstances", so search for the literal text when tracing
		/// this source.
		/// </summary>
		public static SampleSourceHandle PoolingSystem_Activate => new SampleSourceHandle("PoolingSystem_ActivateSpawnedInstances");

		public static SampleSourceHandle PoolingSystem_DispatchOperations => new SampleSourceHandle("PoolingSystem_DispatchOperations");

		public static SampleSourceHandle CharacterView_OnDied => new SampleSourceHandle("CharacterView.OnDied");

		public static SampleSourceHandle GibSystem_GibBone => new SampleSourceHandle("GibSystem.GibBone");

		/// <summary>
		/// The literal puts an underscore after "Disabled", which the property name does not have.
		/// </summary>
		public static SampleSourceHandle DisabledSceneLoadingProcessor => new SampleSourceHandle("Disabled_SceneLoadingProcessor");

		public static SampleSourceHandle BatchedShaderApi_Execute => new SampleSourceHandle("BatchedShaderApi.Execute");

		public static SampleSourceHandle BatchedShaderApi_Customization => new SampleSourceHandle("BatchedShaderApi.Customization");

		public static SampleSourceHandle MoonAnimator_OnPrepare => new SampleSourceHandle("MoonAnimator.OnPrepare");

		public static SampleSourceHandle MoonAnimator_OnPostPrepare => new SampleSourceHandle("MoonAnimator.OnPostPrepare");

		public static SampleSourceHandle MoonAnimator_OnProcessEvents => new SampleSourceHandle("MoonAnimator.OnProcessEvents");

		public static SampleSourceHandle DecalManager_Tick => new SampleSourceHandle("DecalManager_Tick");

		/// <summary>
		/// The literal's spelling differs from the property name, so any lookup by text must use
		/// the literal exactly as written here.
		/// </summary>
		public static SampleSourceHandle DecalManager_KillNotVisibleOrOldest => new SampleSourceHandle("DecalManager_KillNotVisbleOrOldest");

		public static SampleSourceHandle Ping => new SampleSourceHandle("Ping");

		public static SampleSourceHandle UpdateFollowers_TickNonPhysics => new SampleSourceHandle("UpdateFollowers_TickNonPhysics");

		public static SampleSourceHandle UpdateFollowers_TickPhysics => new SampleSourceHandle("UpdateFollowers_TickPhysics");

		public static SampleSourceHandle UpdateAnimatorAttachments => new SampleSourceHandle("UpdateAnimatorAttachments");

		public static SampleSourceHandle ParticleTrail_Tick => new SampleSourceHandle("ParticleTrail_Tick");

		public static SampleSourceHandle UpdateReactions_Tick => new SampleSourceHandle("UpdateReactions_Tick");

		/// <summary>
		/// This is the last entry. A new source follows the same pattern: another expression-bodied
		/// property that returns a handle built from a new literal.
		/// </summary>
		public static SampleSourceHandle GpuInstancing_Prepare => new SampleSourceHandle("GpuInstancing_Prepare");
	}
}
