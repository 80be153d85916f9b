namespace Moon.Telemetry.Performance.Service.Reports
{
    /// <summary>
    /// Defines the type of the performance test being executed.
    /// </summary>
    public enum PerfTestType : byte
    {
        /// <summary>
        /// Static is 0, so default(PerfTestType) reads as Static.
        /// </summary>
        Static,
        Dynamic,
        DynamicFlying,
        Manual
    }

    /// <summary>
    /// Defines the configuration type of the performance test being executed.
    /// </summary>
    public enum ProfilingConfig : byte
    {
        /// <summary>
        /// Default is 0, the same as default(ProfilingConfig).
        /// </summary>
        Default
    }
}
