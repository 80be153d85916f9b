/*
 * Telemetry record that names an area, on top of the shared BaseData fields.
 */
namespace Moon.Telemetria
{
    public class BackupData : BaseData
    {
        public BackupData()
        {
        }

        public string Area;
    }
}
