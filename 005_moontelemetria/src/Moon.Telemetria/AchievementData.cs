/*
 * Achievement telemetry record with no fields beyond those it inherits from BaseData.
 */
using Newtonsoft.Json;

namespace Moon.Telemetria
{
    public class AchievementData : BaseData
    {
        public AchievementData()
        {
        }
    }
}
