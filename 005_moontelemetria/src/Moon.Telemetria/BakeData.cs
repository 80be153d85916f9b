/*
 * Telemetry record for a bake, holding a numeric GUID, a path and a float duration.
 */
namespace Moon.Telemetria
{
    public class BakeData : BaseData
    {
        public BakeData()
        {
        }

        public long GUID;

        public string Path;

        public float Duration;
    }
}
