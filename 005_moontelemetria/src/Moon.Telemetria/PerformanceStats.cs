/*
 * Plain public int counters for views and memory use, no logic.
 */
namespace Moon.Telemetria
{
    public class PerformanceStats
    {
        public int ActiveViews;
        public int TotalViews;
        public int VRAMUsed;
        public int RAMUsed;
    }
}
