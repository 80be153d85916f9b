/*
 * Character snapshot at death that adds chunk, bucket, cause, session count and session duration.
 */
namespace Moon.Telemetria
{
    public class DeathData : CharacterData
    {
        public DeathData()
        {
        }

        public string Chunk;

        public string Bucket;

        public string Cause;

        public int SessionCount;

        public float SessionDuration;
    }
}
