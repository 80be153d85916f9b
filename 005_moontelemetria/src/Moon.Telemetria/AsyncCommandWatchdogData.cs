/*
 * Telemetry record that names a single command, on top of the shared BaseData fields.
 */
namespace Moon.Telemetria
{
    public class AsyncCommandWatchdogData : BaseData
    {
        public AsyncCommandWatchdogData()
        {
        }

        public string Command;
    }
}
