/*
 * Central list of string keys that name telemetry metrics, grouped by area through the section
 * comments. Each value is spelled exactly like its field name, and no two fields share a value, so
 * the text alone identifies a key. The fields are const, so their text is copied into each calling
 * assembly when it compiles, and a changed value takes effect there only after a rebuild. The
 * class holds no state and needs no call order.
 */
namespace Moon.Telemetry.Performance
{
    public static class MetricID
    {
        // Observation IDENTIFIERS
        // ----------------------------------------------------------------
        // Profiling
        public const string ViewFrame                            = "ViewFrame";

        // Levels
        public const string Position                             = "Position";
        /// <summary>
        /// Position, Chunk, Bucket and Nugget are separate keys; the Qtn keys below use the words
        /// Position and Chunk only inside longer strings, so the keys never collide.
        /// </summary>
        public const string Chunk                                = "Chunk";
        public const string Bucket                               = "Bucket";
        public const string Nugget                               = "Nugget";

        // Timings
        public const string MainThread                           = "MainThread";
        public const string CPUFrameTime                         = "CPUFrameTime";
        public const string GPUFrameTime                         = "GPUFrameTime";

        // Memory
        public const string GPUMemoryMb                          = "GPUMemoryMb";

        // Rendering
        public const string GPUBatchCount                        = "GPUBatchCount";
        public const string DrawCalls                            = "DrawCalls";
        public const string ActiveEmittersCount                  = "ActiveEmittersCount";
        public const string ActiveEmittersTime                   = "ActiveEmittersTime";

        // Lighting
        public const string LightsCount                          = "LightsCount";
        public const string ShadowCastersCount                   = "ShadowCastersCount";

        // Orchestrator
        public const string DRS                                  = "DRS";

        // Zone
        public const string MaxDepth                             = "MaxDepth";

        // Diagnostic
        public const string Diagnostic = "Diagnostic";

        // MOONRISE
        // ----------------------------------------------------------------
        // Grand profiler
        public const string SceneIntegrationCosts = "SceneIntegrationCosts";
        /// <summary>
        /// Size and capacity are reported under two keys rather than one combined value.
        /// </summary>
        public const string InstanceIdMapSize     = "InstanceIdMapSize";
        public const string InstanceIdMapCapacity = "InstanceIdMapCapacity";

        /// <summary>
        /// The five Verified keys mirror the five Predicted keys below suffix for suffix, for
        /// example QtnVerifiedFrameTime pairs with QtnPredictedFrameTime; adding a key to one set
        /// without the other breaks that pairing.
        /// </summary>
        public const string QtnVerifiedFrame           = "QtnVerifiedFrame";
        public const string QtnVerifiedPosition        = "QtnVerifiedPosition";
        public const string QtnVerifiedChunk           = "QtnVerifiedChunk";
        public const string QtnVerifiedFrameTime       = "QtnVerifiedFrameTime";
        public const string QtnVerifiedGcBytesAllocated = "QtnVerifiedGcBytesAllocated";

        public const string QtnPredictedFrame           = "QtnPredictedFrame";
        public const string QtnPredictedPosition        = "QtnPredictedPosition";
        public const string QtnPredictedChunk           = "QtnPredictedChunk";
        public const string QtnPredictedFrameTime       = "QtnPredictedFrameTime";
        public const string QtnPredictedGcBytesAllocated = "QtnPredictedGcBytesAllocated";

        public const string ViewTotalEntityCount   = "ViewTotalEntityCount";
        public const string ViewUpdatedEntityCount = "ViewUpdatedEntityCount";

        /// <summary>
        /// Seven keys share the Weather prefix; TimeOfDay sits apart and has no such prefix.
        /// </summary>
        public const string WeatherWindStrength  = "WeatherWindStrength";
        public const string WeatherWindDirection = "WeatherWindDirection";
        public const string WeatherFogginess     = "WeatherFogginess";
        public const string WeatherPrecipitation = "WeatherPrecipitation";
        public const string WeatherCloudCover    = "WeatherCloudCover";
        public const string WeatherThunderness   = "WeatherThunderness";
        public const string WeatherTemperature   = "WeatherTemperature";

        public const string TimeOfDay = "TimeOfDay";

        // Extended Timings
        // We use the same timings to EXTEND the profiler from the studio to the runtime.
        public const string MainThreadJobStartTime    = "MainThreadJobStartTime";
        /// <summary>
        /// These two values are spelled exactly like the NativeSampleSource members
        /// MainThreadJobStartTime (value 30) and MainThreadJobWaitTime (value 31), so the names
        /// match across both lists.
        /// </summary>
        public const string MainThreadJobWaitTime     = "MainThreadJobWaitTime";
        /// <summary>
        /// Both sub-keys start with the text DelayedIntegration, so matching on that prefix alone
        /// catches all three keys, while an exact match tells them apart.
        /// </summary>
        public const string DelayedIntegration        = "DelayedIntegration";
        public const string DelayedIntegration_Test   = "DelayedIntegration_Test";
        public const string DelayedIntegration_ObjOps = "DelayedIntegration_ObjOps";

        // Checkpoint
        public const string ProcessTreeLifecycleEvents = "ProcessTreeLifecycleEvents";
        public const string UpdateReactions_Tick       = "UpdateReactions_Tick";
        public const string GpuInstancing_Prepare        = "GpuInstancing_Prepare";

        // Memory
        public const string GCHeapSize                  = "GCHeapSize";
        public const string GCUsedSize                  = "GCUsedSize";
        public const string GCEvent = "GCEvent";

        /// <summary>
        /// Global and main-thread allocation counts are kept under separate keys.
        /// </summary>
        public const string GlobalGcBytesAllocated      = "GlobalGcBytesAllocated";
        public const string MainThreadGcBytesAllocated  = "MainThreadGcBytesAllocated";

        // This is moon-owned, NOT the SystemMemorySize
        public const string SystemMemoryUsed  = "SystemMemoryUsed";

        /// <summary>
        /// Committed and resident memory are two separate keys, distinct from SystemMemoryUsed
        /// above.
        /// </summary>
        public const string AppCommittedMemory = "AppCommittedMemory";
        public const string AppResidentMemory  = "AppResidentMemory";

        // Zones
        public const string ZoneSystemPositionPass = "ZoneSystemPositionPass";
        public const string ZoneSystemUpdatePass = "ZoneSystemUpdatePass";

        /// <summary>
        /// From CullScriptable on, the values repeat the six culling member names of
        /// NativeSampleSource (values 56 to 61); PreCullPass has no counterpart there.
        /// </summary>
        public const string PreCullPass = "PreCullPass";
        public const string CullScriptable = "CullScriptable";
        public const string Cull_UpdateGPUCulling = "Cull_UpdateGPUCulling";
        public const string Cull_CullScene = "Cull_CullScene";
        public const string Cull_CullSendEvents = "Cull_CullSendEvents";
        public const string Cull_DispatchGeometryJobs = "Cull_DispatchGeometryJobs";
        /// <summary>
        /// Last key; const fields carry no order-dependent value, so a new key can go anywhere in
        /// the class.
        /// </summary>
        public const string Cull_GetOrCreateSharedRendererScene = "Cull_GetOrCreateSharedRendererScene";
    }
}
