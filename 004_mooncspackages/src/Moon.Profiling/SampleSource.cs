/*
 * Declares the profiler's named sample streams as static Writer<T> fields, one per measured
 * quantity, and the plumbing that writes their samples into a native ring buffer. Each closed
 * Writer<T> uses reflection once to find a private Transform method that packs a T into a 64-bit
 * word. WriteSpecial then passes the ring buffer pointer, the packed time and the packed value to
 * RingBuffer.Write through function pointers. AllSampleSources reflects over the same public
 * static fields to map each field name to the Index_ constant of that name on SampleSourceHandle,
 * building the map on first call and reusing it afterwards. Adding a writer therefore needs a
 * public static field here, a matching int Index_ constant, and a Transform overload for any new
 * sample type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Moon.Profiling.Impl;

namespace Moon.Profiling
{
    /// <summary>
    /// The set of public static fields is itself data: CreateAllSampleSources enumerates them by
    /// reflection. Adding, removing or renaming a field changes the dictionary that
    /// AllSampleSources returns.
    /// </summary>
    public static class SampleSource
    {
        /// <summary>
        /// Each field name is looked up as "Index_" plus the name on SampleSourceHandle. Renaming a
        /// field here without renaming its constant makes GetField return null, and the first
        /// AllSampleSources call then throws.
        /// </summary>
        public static Writer<Duration> QtnFrame;
        /// <summary>
        /// Float samples are packed by TransformF32 as their IEEE bit pattern in the low 32 bits.
        /// For example, 1.0f is written as 0x3F800000, not as the integer 1, so a reader must
        /// reinterpret the bits rather than convert the number.
        /// </summary>
        public static Writer<float> QtnPositionX;
        public static Writer<float> QtnPositionY;
        public static Writer<float> QtnPositionZ;
        public static Writer<Duration> QtnEntitySystem;
        public static Writer<Duration> QtnEntityCullingSystem;
        public static Writer<Duration> QtnEntityCullingSystemCallbacks;
        public static Writer<Duration> QtnPhysicsSystem;
        public static Writer<Duration> QtnLookAtSystem;
        public static Writer<Duration> QtnNavMeshTrackerSystem;
        public static Writer<Duration> QtnAiControllerSystem;
        public static Writer<Duration> QtnDirectorSystem;
        public static Writer<Duration> QtnAmbienceStateSystem;
        public static Writer<Duration> QtnActivitySystem;
        public static Writer<Duration> QtnNuggetSystem;
        public static Writer<Duration> QtnStreamingSystem;
        public static Writer<Duration> QtnActionSystem;
        public static Writer<Duration> QtnDamageBuildupSystem;
        public static Writer<Duration> QtnMovementSystem;
        public static Writer<Duration> QtnMapFogOfWarSystem;
        public static Writer<Duration> QtnEndOfFrameSystem;
        public static Writer<Duration> QtnIntegrationStreamingSystem;
        public static Writer<Duration> QtnDynamicSpawnerSystem;
        public static Writer<Duration> QtnTriggerSystem;
        public static Writer<Duration> QtnSerializeAssetDBHistory;

        public static Writer<Duration> QtnSerializationSystem_Save;

        /// <summary>
        /// The type argument alone selects the converter. All MemorySize writers share
        /// TransformMemorySize, just as all Duration writers share TransformDuration.
        /// </summary>
        public static Writer<MemorySize> GlobalGcBytesAllocated;
        public static Writer<MemorySize> MainThreadGcBytesAllocated;
        public static Writer<MemorySize> QtnGcBytesAllocated;

        public static Writer<Duration> Metric_PlayerLoop;
        public static Writer<Duration> Metric_MicroProfiler_EndFrame;
        public static Writer<Duration> Metric_RenderThreadTime;
        public static Writer<Duration> Metric_CPUTime;
        public static Writer<Duration> Metric_GPUTime;
        public static Writer<Duration> Metric_MainThreadWaitForPresent;
        public static Writer<Duration> Metric_MainThreadWaitForTargetFPS;
        public static Writer<Duration> Metric_Initialization;
        public static Writer<Duration> Metric_FixedUpdate;
        public static Writer<Duration> Metric_Update;
        public static Writer<Duration> Metric_FrameTime;
        public static Writer<Duration> Metric_SimulationCost;
        public static Writer<Duration> Metric_EarlyUpdate;
        public static Writer<Duration> Metric_PreUpdate;
        public static Writer<Duration> Metric_PreLateUpdate;
        public static Writer<Duration> Metric_PostLateUpdate;
        public static Writer<Duration> Metric_MicroProfilerGraph;
        public static Writer<Duration> Metric_SRP_GameView;
        public static Writer<Duration> Metric_MoonTrail_Simulate;
        public static Writer<Duration> Metric_UberTransformFollow_RuntimeUpdate;
        public static Writer<Duration> Metric_WWiseSyncProcessor_Update;
        public static Writer<Duration> Metric_WWise_LateUpdate;
        public static Writer<Duration> Metric_Wwise_LoadSoundBank;
        public static Writer<Duration> Metric_Wwise_RequestUnloadSoundBank;
        public static Writer<Duration> Metric_Animation_Verlet;
        public static Writer<Duration> Metric_DeltaTimeManager;
        public static Writer<Duration> Metric_DeltaTime;
        public static Writer<Duration> Metric_FixedDeltaTime;
        public static Writer<Duration> Metric_Animation_Total;
        public static Writer<Duration> Metric_Animation_TreeUpdate;
        public static Writer<Duration> Metric_Animation_Postprocessing;
        public static Writer<Duration> Metric_Animation_Evaluation;
        /// <summary>
        /// DurationAndCount is a separate type argument from Duration, so these writers resolve
        /// their own converter, TransformDurationAndCount, in their own static constructor run.
        /// </summary>
        public static Writer<DurationAndCount> IKHits_Update;
        public static Writer<Duration> BCSFader_Update;
        public static Writer<Duration> Metric_OnTriggerStay;
        public static Writer<Duration> Metric_PlayerAudioManager_Update;
        public static Writer<DurationAndCount> MoonDriver_Update;
        public static Writer<DurationAndCount> UpdateStaticEntityViews;
        public static Writer<DurationAndCount> UpdateDynamicEntityViews;
        public static Writer<DurationAndCount> CullEntities;
        public static Writer<Duration> SynchronizeDynamicEntities;
        public static Writer<DurationAndCount> SynchronizeDynamicEntities_LoadViewPrefabs;
        public static Writer<DurationAndCount> SynchronizeDynamicEntities_Instantiate;
        public static Writer<DurationAndCount> SynchronizeDynamicEntities_Unbind;
        public static Writer<DurationAndCount> SynchronizeDynamicEntities_Destroy;
        public static Writer<DurationAndCount> SynchronizeStaticEntitiesQtV;
        public static Writer<DurationAndCount> SynchronizeStaticEntitiesVtQ;
        public static Writer<DurationAndCount> UnloadSceneTimesliced;
        public static Writer<DurationAndCount> UpdateStreamingGraph;
        public static Writer<DurationAndCount> UpdateWorldStreaming;
        public static Writer<Duration> DestructibleViewUpdate;
        public static Writer<Duration> LocalPhysicObjectsUpdate;
        public static Writer<DurationAndCount> LocalPhysicGroupUpdate;
        public static Writer<DurationAndCount> ViewSidePickupOrbsUpdate;
        public static Writer<DurationAndCount> DebrisUpdate;
        public static Writer<Duration> FarmableResourceViewUpdate;
        public static Writer<Duration> CuttableTreeViewUpdate;
        public static Writer<Duration> StaticPickupViewUpdate;
        public static Writer<Duration> TriggerZoneViewUpdate;
        public static Writer<Duration> LadderViewUpdate;
        public static Writer<Duration> BonfireViewUpdate;
        public static Writer<Duration> MovingPlatformViewUpdate;
        public static Writer<Duration> GeneralInteractableViewUpdate;
        public static Writer<Duration> ContainerViewUpdate;
        public static Writer<Duration> CinematicSetupViewUpdate;
        public static Writer<Duration> PlayerControllerViewUpdate;
        public static Writer<Duration> CharacterViewUpdate;
        public static Writer<Duration> NpcInstanceViewUpdate;
        public static Writer<Duration> AimDataViewUpdate;
        public static Writer<Duration> PairedActionViewUpdate;
        public static Writer<Duration> StaticAnimatedEntityViewUpdate;
        public static Writer<Duration> TimelineEntityViewUpdate;
        public static Writer<Duration> CinematicVisibilityUpdate;
        public static Writer<Duration> DroppedItemBagViewUpdate;
        public static Writer<Duration> HouseItemViewUpdate;
        public static Writer<Duration> ProjectileViewUpdate;
        public static Writer<Duration> ChainedMagicCascadeViewUpdate;
        public static Writer<Duration> DamageTotemEntityViewUpdate;
        public static Writer<Duration> ExplosiveTrapViewUpdate;
        public static Writer<Duration> GenericMagicCascadeViewUpdate;
        public static Writer<Duration> LinearShockwaveViewUpdate;
        public static Writer<Duration> SimplifiedStartLoopEndEntityViewUpdate;
        public static Writer<Duration> PickupViewUpdate;
        public static Writer<Duration> ObjectFaderSystemUpdate;
        public static Writer<Duration> DitheredTransparencyAnimatorSystemUpdate;
        public static Writer<Duration> PlayerCameraMeshTrailManagerUpdate;
        public static Writer<Duration> RevisedInputManualPollerUpdate;
        public static Writer<Duration> CoreUpdate;
        public static Writer<Duration> ParticlesKillboxManagerUpdate;
        public static Writer<Duration> ForsakenStandaloneInputModuleProcess;
        public static Writer<Duration> PlayerControllerViewLateUpdate;
        public static Writer<Duration> StatusEffectsHUD;
        public static Writer<DurationAndCount> ZoneSystemPositionPass;
        public static Writer<DurationAndCount> ZoneSystemUpdatePass;
        public static Writer<Duration> WriteCameraInfoSharingWithQuantum;
        public static Writer<Duration> ReadCameraInfoSharingWithQuantum;
        public static Writer<Duration> GameStateMachine_Update;
        public static Writer<DurationAndCount> EntityStatsView;
        public static Writer<DurationAndCount> DelayedFillImage;
        public static Writer<DurationAndCount> CharacterBloodAmount;
        public static Writer<DurationAndCount> Birds;
        public static Writer<DurationAndCount> FluxyContainers;
        public static Writer<DurationAndCount> FluxyTargets;
        public static Writer<DurationAndCount> SplineComputer;
        public static Writer<DurationAndCount> SplineUser;
        public static Writer<DurationAndCount> SolverManager;
        public static Writer<DurationAndCount> Fluids;
        public static Writer<DurationAndCount> CritterSpawnPoints;
        public static Writer<DurationAndCount> HintZoneViews;
        public static Writer<DurationAndCount> TutorialZones;
        public static Writer<DurationAndCount> WeaponEnchantmentEffects;
        public static Writer<DurationAndCount> WeaponEnchantments;
        public static Writer<DurationAndCount> CharacterAffixViews;
        public static Writer<DurationAndCount> CharacterViewEffectsUpdate;
        public static Writer<DurationAndCount> CharacterViewEffectsLateUpdate;
        public static Writer<DurationAndCount> CharacterReactiveForcesUpdate;
        public static Writer<DurationAndCount> ActivateViewBasedOnCondition;
        public static Writer<DurationAndCount> ParameterZones;
        public static Writer<DurationAndCount> ApplyForces;
        public static Writer<DurationAndCount> ToggleGroupsBasedOnWeather;
        public static Writer<DurationAndCount> GrounderFBBIKs;
        public static Writer<Duration> LightSourceNoise;
        public static Writer<DurationAndCount> MeshTrails;
        public static Writer<Duration> BloodSpawnerUpdate;
        public static Writer<Duration> BloodSpillSpawnerUpdate;
        public static Writer<Duration> RiggedParticlesUpdate;
        public static Writer<Duration> ClothSimulationTotal;

        public static Writer<DurationAndCount> MoonClothForceFields;
        public static Writer<DurationAndCount> Stat_WwisePositionSyncTasks;
        public static Writer<Duration> QuantumThreadLock;
        public static Writer<DurationAndCount> AudioManager_SpacialRoomUpdate;
        public static Writer<DurationAndCount> AudioManager_SoundHostUpdate;
        public static Writer<Duration> HumanoidViewAvatar_BoneIterator;

        public static Writer<Duration> HandleTelemetryUpdate;
        public static Writer<Duration> Telemetria_ProcessQueue;
        public static Writer<Duration> BugReporter_Update;
        public static Writer<Duration> ImguiToolsHost_Tick;
        public static Writer<Duration> NpcInstances;
        public static Writer<DurationAndCount> GibSystems;
        public static Writer<DurationAndCount> UpdateReflectionPlanes;
        public static Writer<DurationAndCount> DeferredActions;
        public static Writer<DurationAndCount> FluxySolverUpdate;
        public static Writer<DurationAndCount> ProcessTreeLifecycleEvents;
        public static Writer<DurationAndCount> DelayedIntegration;
        public static Writer<Duration> DelayedIntegration_Test;
        public static Writer<Duration> DelayedIntegration_ObjOps;

        public static Writer<DurationAndCount> PreCullPass;
        /// <summary>
        /// Counter writers resolve to TransformCounter. Like the other fields here, each needs its
        /// own Index_ constant to appear in AllSampleSources.
        /// </summary>
        public static Writer<Counter> PreCullPass_ActiveRenderers;
        public static Writer<Counter> PreCullPass_TotalRenderers;
        public static Writer<Counter> PreCullPass_ActiveClusters;
        public static Writer<Counter> PreCullPass_TotalClusters;
        public static Writer<Counter> PreCullPass_ActiveScenes;
        public static Writer<Counter> PreCullPass_TotalScenes;

        public static Writer<Duration> PlayerCameraUpdate;

        public static Writer<Duration> TotalTimeslicingBudgetUsed;
        public static Writer<Duration> Timeslicing_UnityPreload;
        public static Writer<Duration> Timeslicing_ViewInstantiation;
        public static Writer<Duration> Timeslicing_ViewDestruction;
        public static Writer<Duration> Timeslicing_ViewBinding;
        public static Writer<Duration> Timeslicing_UnloadScene;
        public static Writer<Duration> Timeslicing_CinematicCastPreload;
        public static Writer<Duration> Timeslicing_Enable;
        public static Writer<Duration> Timeslicing_GC;
        public static Writer<Duration> Timeslicing_AsyncInstantiationAwake;
        public static Writer<DurationAndCount> QuantumViewAssetLoadCallbacks;

        public static Writer<Duration> InstantiationPooled;
        public static Writer<Duration> InstantiationUnpooled;
        public static Writer<Duration> InstantiationUnpooledIntentional;
        public static Writer<Duration> DestructionPooled;
        public static Writer<Duration> DestructionUnpooled;

        public static Writer<Duration> PoolingSystem_Update;
        public static Writer<Duration> PoolingSystem_UpdateLoadsAndClones;
        public static Writer<Duration> PoolingSystem_UpdateInstantiations;
        public static Writer<Duration> PoolingSystem_Activate;
        public static Writer<Duration> PoolingSystem_DispatchOperations;

        public static Writer<Duration> CharacterView_OnDied;

        public static Writer<Duration> GibSystem_GibBone;

        public static Writer<Duration> DisabledSceneLoadingProcessor;

        public static Writer<DurationAndCount> BatchedShaderApi_Execute;
        public static Writer<DurationAndCount> BatchedShaderApi_Customization;

        public static Writer<Duration> MoonAnimator_OnPrepare;
        public static Writer<Duration> MoonAnimator_OnPostPrepare;
        public static Writer<Duration> MoonAnimator_OnProcessEvents;

        public static Writer<DurationAndCount> DecalManager_Tick;
        public static Writer<Duration> DecalManager_KillNotVisibleOrOldest;
        public static Writer<Duration> Ping;
        public static Writer<DurationAndCount> UpdateFollowers_TickNonPhysics;
        public static Writer<DurationAndCount> UpdateFollowers_TickPhysics;
        public static Writer<DurationAndCount> UpdateAnimatorAttachments;

        public static Writer<DurationAndCount> ParticleTrail_Tick;
        public static Writer<Duration> UpdateReactions_Tick;
        public static Writer<DurationAndCount> GpuInstancing_Prepare;
        public static Writer<DurationAndCount> EvaluateTimelines_TickUpdate;
        public static Writer<DurationAndCount> EvaluateTimelines_TickLateUpdate;
        public static Writer<DurationAndCount> UpdateSurfaceProbes_Tick;
        public static Writer<DurationAndCount> UpdateEntityViewGPUCulling_Tick;
        public static Writer<DurationAndCount> UpdateDelayedInstantiation_Tick;
        public static Writer<Duration> PrepareCinematics_Tick;

        public static Writer<Duration> Render_Cull;
        public static Writer<Duration> Render_DrawUI;
        public static Writer<Duration> Render_DrawVisibleGeometryPart1;
        public static Writer<Duration> Render_DrawVisibleGeometryPart2;
        public static Writer<Duration> Render_PostProcessing;
        public static Writer<Duration> Render_Setup;
        public static Writer<Duration> Render_SubmitContextBeforeDrawUI;
        public static Writer<Duration> Render_UpdateLightsPart1;
        public static Writer<Duration> Render_UpdateLightsPart2;
        public static Writer<Duration> Render_UpdateLightsPart3;
        public static Writer<Duration> Render_ValidateResources;
        public static Writer<Duration> Render_VFXSetup;

        public static Writer<Duration> PlayerLoop_BeforeBehaviorsUpdate;
        public static Writer<Duration> PlayerLoop_AfterBehaviorsUpdate;
        public static Writer<Duration> PlayerLoop_AfterBehaviorsLateUpdate;
        public static Writer<Duration> PlayerLoop_PostLateUpdate;

        public static Writer<Counter> Physics_ActiveDynamicBodies;
        public static Writer<Counter> Physics_ActiveKinematicBodies;
        public static Writer<Counter> Physics_StaticColliders;
        public static Writer<Counter> Physics_DynamicBodies;
        public static Writer<Counter> Physics_Articulations;
        public static Writer<Counter> Physics_ActiveConstraints;
        public static Writer<Counter> Physics_BroadphaseAdds;
        public static Writer<Counter> Physics_BroadphaseRemoves;
        public static Writer<Counter> Physics_NarrowphaseNewTouches;
        public static Writer<Counter> Physics_NarrowphaseLostTouches;
        public static Writer<Counter> Physics_ContactPairsDiscreet;
        public static Writer<Counter> Physics_ContactPairsCCD;
        public static Writer<Counter> Physics_ContactPairsTrigger;
        public static Writer<Counter> Physics_ContactPairsModified;

        public static Writer<Counter> RendererCount;
        public static Writer<Counter> ObjFaderItemCount;

        public static Writer<DurationAndCount> FallingLeaves_Update;

        /// <summary>
        /// Byte writers resolve to TransformU8, which zero-extends. A value of 200 is written as
        /// 200, with the upper 56 bits clear.
        /// </summary>
        public static Writer<byte> Metric_Physics_Simulate;
        public static Writer<byte> Metric_Shuriken_Update;
        public static Writer<byte> Metric_Shuriken_EndUpdateAll;

        /// <summary>
        /// Cache for AllSampleSources. It stays null until the first call and then holds the built
        /// dictionary, which is never rebuilt.
        /// </summary>
        private static Dictionary<string, int> s_allSampleSources;

        /// <summary>
        /// The unchecked cast sign-extends, so (sbyte)-1 becomes 0xFFFFFFFFFFFFFFFF and (sbyte)5
        /// becomes 5. A reader recovers negatives by narrowing back to the original signed width;
        /// the same holds for the 16, 32 and 64 bit versions.
        /// </summary>
        private static ulong TransformI8(sbyte value) => unchecked((ulong)value);

        private static ulong TransformI16(short value) => unchecked((ulong)value);

        private static ulong TransformI32(int value) => unchecked((ulong)value);

        private static ulong TransformI64(long value) => unchecked((ulong)value);

        /// <summary>
        /// Unsigned values widen implicitly with zero-extension, so truncating back to the original
        /// width gives the exact value.
        /// </summary>
        private static ulong TransformU8(byte value) => value;

        private static ulong TransformU16(ushort value) => value;

        private static ulong TransformU32(uint value) => value;

        private static ulong TransformU64(ulong value) => value;

        /// <summary>
        /// SingleToUInt32Bits yields the raw 32 bits, which are then zero-extended. NaN payloads
        /// and negative zero therefore keep their exact bit patterns.
        /// </summary>
        private static ulong TransformF32(float value) => BitConverter.SingleToUInt32Bits(value);

        /// <summary>
        /// The double's full 64-bit pattern is kept, so 1.0 becomes 0x3FF0000000000000.
        /// </summary>
        private static ulong TransformF64(double value) => BitConverter.DoubleToUInt64Bits(value);

        /// <summary>
        /// TimePoint, Duration, DurationAndCount, MemorySize and Counter each have exactly one
        /// Transform overload taking them. This gives every Writer of those types a single matching
        /// converter, and TransformTimePoint is also called directly by WriteSpecial for the
        /// timestamp.
        /// </summary>
        private static ulong TransformTimePoint(TimePoint value) => default;

        private static ulong TransformDuration(Duration value) => default;

        private static ulong TransformDurationAndCount(DurationAndCount value) => default;

        private static ulong TransformMemorySize(MemorySize value) => default;

        private static ulong TransformCounter(Counter value) => default;

        /// <summary>
        /// The ??= builds the dictionary only while the cache is null. Reflection cost is paid on
        /// the first call, and later calls return the same instance typed as read-only.
        /// </summary>
        public static IReadOnlyDictionary<string, int> AllSampleSources()
        {
            return s_allSampleSources ??= CreateAllSampleSources();
        }

        // Each writer by name, with the index of its SampleSourceHandle.Index_* constant
        private static Dictionary<string, int> CreateAllSampleSources()
        {
            // The dictionary is sized up front from SampleSourceHandle.ManagedCount so that it
            // does not regrow while the entries are added.
            var sources = new Dictionary<string, int>(SampleSourceHandle.ManagedCount);
            // Only public static fields are read, so the private cache field is not included.
            // GetRawConstantValue returns the constant boxed in its declared type, and the (int)
            // unbox throws unless each Index_ constant is declared as int. Add throws on a
            // repeated key, which distinct field names rule out.
            foreach (var field in typeof(SampleSource).GetFields(BindingFlags.Public | BindingFlags.Static))
                sources.Add(field.Name, (int)typeof(SampleSourceHandle).GetField("Index_" + field.Name).GetRawConstantValue());
            return sources;
        }

        /// <summary>
        /// Marked unsafe because it stores a raw pointer and calls through function pointers. A
        /// Writer is a plain value, so copying it copies the RingBuffer pointer and both copies
        /// write to the same buffer.
        /// </summary>
        public unsafe struct Writer<T>
        {
            /// <summary>
            /// Static fields of a generic type exist once per closed type. Writer&lt;float&gt; and
            /// Writer&lt;byte&gt; therefore hold different converter pointers, while every
            /// Writer&lt;Duration&gt; field shares one.
            /// </summary>
            private static readonly IntPtr s_converter;
            /// <summary>
            /// Forwarded unchanged as the first argument of RingBuffer.Write. The struct itself
            /// neither allocates nor frees what it points to.
            /// </summary>
            public Moon.Profiling.Impl.RingBuffer* RingBuffer;

            // The converter is the Transform* method that takes a T
            static Writer()
            {
                // Runs once per T, before s_converter is first read. Private static methods need
                // the NonPublic and Static flags to be found. The name check comes first, so
                // parameterless methods such as CreateAllSampleSources never reach
                // GetParameters()[0]. The parameter type must equal T exactly, so a Writer<int>
                // picks TransformI32 and not TransformI64. The stored value is the raw entry
                // address of that method.
                foreach (var method in typeof(SampleSource).GetMethods(BindingFlags.NonPublic | BindingFlags.Static))
                    if (method.Name.StartsWith("Transform") && method.GetParameters()[0].ParameterType == typeof(T))
                        s_converter = method.MethodHandle.GetFunctionPointer();
            }

            /// <summary>
            /// Conditional removes every call to this method, including evaluation of its
            /// arguments, from callers built without ENABLE_DEV_TOOLS, so those builds pay nothing.
            /// When calls are kept, the body first packs the time with TransformTimePoint. It then
            /// casts s_converter to a managed delegate*&lt;T, ulong&gt; to pack the value. Finally
            /// it calls RingBuffer.Write as an unmanaged function taking the buffer pointer, the
            /// time word and the value word, in that order. AggressiveInlining lets this wrapper
            /// disappear into the caller.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.Conditional("ENABLE_DEV_TOOLS")]
            public void WriteSpecial(TimePoint time, T value)
            {
                ((delegate* unmanaged<Moon.Profiling.Impl.RingBuffer*, ulong, ulong, void>)Moon.Profiling.Impl.RingBuffer.Write)(RingBuffer, TransformTimePoint(time), ((delegate*<T, ulong>)s_converter)(value));
            }
        }
    }
}
