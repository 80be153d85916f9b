/*
 * Reports a network desync: the frame number, player count, total and per-session desync counts,
 * frames since the last connection, the resolution and a list of 64-bit checksums.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Moon.Telemetria
{
    public class DesyncData : BaseData
    {
        public DesyncData()
        {
            Checksums = new List<ulong>();
        }

        /// <summary>
        /// Clear zeros every field and empties Checksums in place, keeping the list the constructor
        /// created, so the instance can be reused.
        /// </summary>
        public void Clear()
        {
            Checksums.Clear();
            FrameNumber = 0;
            PlayerCount = 0;
            DesyncCount = 0;
            SessionDesyncCount = 0;
            Resolution = null;
            FramesSinceLastConnection = 0;
        }

        public int DesyncCount;

        public int SessionDesyncCount;

        public int PlayerCount;

        public int FrameNumber;

        public List<ulong> Checksums;

        public int FramesSinceLastConnection;

        public string Resolution;
    }
}
