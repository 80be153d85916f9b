/*
 * Abstract base for every telemetry record, holding the build, account, character, realm and
 * platform identifiers that all subclasses share.
 */
using System;
using Newtonsoft.Json;

namespace Moon.Telemetria
{
    public abstract class BaseData
    {
        /// <summary>
        /// Final is computed, not stored: it is true whenever Destination includes the Final flag,
        /// so changing Destination changes Final.
        /// </summary>
        public bool Final
        {
            get
            {
                return Destination.HasFlag(TelemetryDestination.Final);
            }
        }

        public Type Typ;

        public int BuildID;

        public string Character;

        public string Account;

        public string AccountId;

        public string CharacterId;

        public string RealmId;

        public string SteamId;

        public string Platform;

        public string PlatformId;

        /// <summary>
        /// JsonIgnore keeps Destination out of serialized records, while the read-only Final
        /// property is still written.
        /// </summary>
        [JsonIgnore]
        public TelemetryDestination Destination;
    }
}
