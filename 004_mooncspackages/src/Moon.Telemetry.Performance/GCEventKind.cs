using System;

namespace Moon.Telemetry.Performance
{
    public enum GCEventKind : byte     // 1B to store telemetry event in 8B alignment
    {
        /// <summary>
        /// Starts at 1, so a zeroed byte matches no named kind.
        /// </summary>
        GC = 1,
        AssetGC = 2,
        ForcedGC = 3
    }
}
