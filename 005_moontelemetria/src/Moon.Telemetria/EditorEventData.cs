/*
 * Telemetry record that names one editor event, on top of the BaseData fields.
 */
using Newtonsoft.Json;

namespace Moon.Telemetria
{
    public class EditorEventData : BaseData
    {
        public EditorEventData()
        {
        }

        public string EventName;
    }
}
