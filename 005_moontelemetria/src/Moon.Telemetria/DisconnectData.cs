/*
 * Records a disconnect's cause and session duration, with minimum, average and maximum ping as
 * integers.
 */
namespace Moon.Telemetria
{
    public class DisconnectData : BaseData
    {
        public DisconnectData()
        {
        }

        public string Cause;

        public float SessionDuration;

        public int MinPing;

        public int AvgPing;

        public int MaxPing;
    }
}
