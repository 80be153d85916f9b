/*
 * Telemetry record for a named activity of a given type and whether it was completed.
 */
using Newtonsoft.Json;

namespace Moon.Telemetria
{
    public class ActivityTelemetryData : BaseData
    {
        public ActivityTelemetryData()
        {
        }

        public string ActivityType;

        public bool Completed;

        public string Name;
    }
}
