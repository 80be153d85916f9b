/*
 * Numbers native engine sample points, with comments grouping the members by frame phase or
 * thread. No member has an explicit value, so C# assigns int values from 0 upward in declaration
 * order: AssetDatabaseRefresh is 0 and Cull_GetOrCreateSharedRendererScene is 61, giving 62
 * members. Inserting, removing or reordering a member shifts the value of every member after it.
 */
namespace Moon.Profiling
{
    public enum NativeSampleSource
    {
        // PreUpdate.AssetDatabaseRefresh
        AssetDatabaseRefresh,

        // FixedUpdate.PhysicsFixedUpdate
        Physics_BeforeSimulate,
        /// <summary>
        /// Value 2; the physics run covers values 1 through 6.
        /// </summary>
        Physics_AfterSimulate,
        Physics_SyncFence,
        Physics_Update,
        Physics_SyncTransformsBeforeSimulate,
        Physics_SyncBatchQueriesBeforeSimulate,

        // PostLateUpdate
        TextureStreamingManager_Update,
        ParticleSystem_BeginUpdateAll,
        ParticleSystem_SyncFence,
        ParticleSystem_EndUpdateAll,
        Canvasmanager_WillRenderCanvases,
        Canvasmanager_EmitGeometry,
        Canvasmanager_WillRenderInvokes,
        Canvasmanager_UpdateBatches,
        Canvasmanager_GetTransformsChanged,
        SkinnedMeshRenderer_UpdateSkinnedMeshes,
        RendererScene_SceneAfterCullingOutputReady,

        // AsyncUploadTimeSlicedUpdate,
        LoadScene_Integrate,
        UnloadScene_Integrate,
        ProcessOSMessage,

        // Contained in frame timer measurements
        VFXManager_Update,
        RenderManager_UpdateAllRenderers,
        UI_UpdateRectTransform,
        PlayerRender,
        AsyncResourceUpload,
        IncrementalGarbageCollection,

        // MainThread - Behaviors
        BehaviorManager_Update,
        FixedBehaviorManager_Update,
        LateBehaviorManager_Update,
        MainThreadJobStartTime,
        MainThreadJobWaitTime,
        /// <summary>
        /// Value 32, which ends the main-thread run that begins at BehaviorManager_Update (27).
        /// </summary>
        MainThreadJobWaitTimeNotTracked,

        // JobThread
        Wait_Animator_SyncFence,
        Wait_AvatarUpdateJob_SyncFence,
        Wait_CanvasBatchBuild_SyncFence,
        Wait_Culler_SyncFence,
        Wait_CullResults_SyncFence,
        Wait_DirectorManager_SyncFence,
        Wait_ExecuteDrawRenderers_SyncFence,
        Wait_GfxDevice_SyncFence,
        Wait_MeshRenderer_SyncFence,
        Wait_MoonClothSim_SyncFence,
        Wait_PhysicsScene_SyncFence,
        Wait_RenderQueueExtraction_SyncFence,
        Wait_SkinnedMeshRendererManager_SyncFence,
        Wait_TextureStreamingJob,
        Wait_TransformChangeDispatch_SyncFence,
        Wait_VFXCullResults_SyncFence,
        /// <summary>
        /// Unlike its neighbours it has no Wait_ prefix, yet it is counted in the same run as value
        /// 49, just before the render-thread members.
        /// </summary>
        DirectorManager_Update,

        // RenderThread
        RenderThreadJobStartTime,
        RenderThreadJobWaitTime,

        // Integration
        DelayedCallManagerUpdate_Update,
        DelayedCallManagerUpdate_EarlyUpdate,
        DelayedCallManagerUpdate_LateUpdate,
        DelayedCallManagerUpdate_SendFrame,

        // Culling
        CullScriptable,
        Cull_UpdateGPUCulling,
        Cull_CullScene,
        Cull_CullSendEvents,
        Cull_DispatchGeometryJobs,
        /// <summary>
        /// Highest value, 61; the trailing comma lets a member be appended after it without editing
        /// this line.
        /// </summary>
        Cull_GetOrCreateSharedRendererScene,
    }
}
