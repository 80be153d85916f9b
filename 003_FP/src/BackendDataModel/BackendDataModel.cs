/*
 * Defines the JSON records exchanged with the backend: accounts, characters, realms, sessions,
 * launchers, news, login queue state and client and server settings. Playtime is read through
 * PlaytimeConverter so that numeric or quoted values fit an int. RealmModel turns its nullable
 * flags into plain booleans through properties that are not serialized. StubKeyValueStore answers
 * each IKeyValueStore call with empty or default results and stores nothing, but it still builds
 * real composite keys.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Moon.Telemetria;
using MoonBackend;
using MoonBackend.Models;
using Newtonsoft.Json;

namespace BackendDataModel
{
    public class AccountModel : BackendModel
    {
        public string Name;

        [JsonProperty("domain")]
        public string Domain;

        public string SteamId;

        public uint SteamTicket;

        public string BuildIdAlternate;

        public bool TutorialCompletedOnce;
    }

    /// <summary>
    /// Reads Playtime from whatever JSON scalar the payload holds, so a fractional or quoted number
    /// still fits an int.
    /// </summary>
    public class PlaytimeConverter : JsonConverter<int>
    {
        public override int ReadJson(JsonReader reader, System.Type objectType, int existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // A null token keeps the prior value. Otherwise the value goes through double with
            // invariant culture and the cast truncates toward zero, so 12.9 and "12.9" both give
            // 12. Text that is not a number throws FormatException.
            return reader.Value == null ? existingValue : (int)Convert.ToDouble(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public override void WriteJson(JsonWriter writer, int value, JsonSerializer serializer)
        {
            writer.WriteValue(value);
        }
    }

    public class CharacterModel : BackendModel
    {
        public int Version;

        public string LastRealmId;

        [JsonConverter(typeof(PlaytimeConverter))]
        public int Playtime;

        public bool TutorialSkippedOrCompleted;

        public CharacterData CharacterData;

        /// <summary>
        /// There is no parameterless constructor, so Newtonsoft.Json binds this one and matches its
        /// parameter to the "version" property.
        /// </summary>
        public CharacterModel(int version)
        {
            Version = version;
        }
    }

    public class LauncherConfig : BackendModel
    {
        public string Name;

        public byte[] GlobalGameData;
    }

    public class LauncherConfigs : BackendModel
    {
        public List<LauncherConfig> Launchers;
    }

    public class SessionModel : BackendModel
    {
        public string BuildId;

        public List<SessionPlayerModel> Players;

        public string RegionCode;
    }

    public class SessionPlayerModel : BackendModel
    {
        public string AccountId;

        public string CharacterId;
    }

    public class EntitySaveDataModel : BackendModel
    {
        /// <summary>
        /// A const is static, so the serializer never writes it out, and it stays the same for
        /// every instance.
        /// </summary>
        public const string Id = "SaveData";

        public byte[] SaveData;

        public int Version;

        public EntitySaveDataModel(int version)
        {
            Version = version;
        }
    }

    public class PvpSessionModel : BackendModel
    {
        public List<SessionPlayerModel> Players;
    }

    public class RealmModel : BackendModel
    {
        public bool TutorialDone;

        public Dictionary<string, string> CharacterLocations;

        public Dictionary<string, CharacterRealmData> CharacterData;

        [JsonProperty("domain")]
        public string Domain;

        /// <summary>
        /// A null in these flags means the payload left the value out, and the properties below
        /// decide how each absence counts.
        /// </summary>
        public bool? StartedInEndGame;

        public string CharacterId;

        public bool? OnlineRealm;

        public bool? PlayPrologue;

        public bool? Hardcore;

        public WorldStateData WorldStateData;

        /// <summary>
        /// These properties are JsonIgnore, so they never appear in the payload, and a null
        /// OnlineRealm or Hardcore reads as false.
        /// </summary>
        [JsonIgnore]
        public bool IsOnlineRealm
        {
            get { return OnlineRealm == true; }
        }

        [JsonIgnore]
        public bool CanDoTutorial
        {
            // A null PlayPrologue counts as allowed and a null StartedInEndGame counts as not
            // started. So TutorialDone false with both flags null gives true, while PlayPrologue
            // false or StartedInEndGame true gives false.
            get { return !TutorialDone && PlayPrologue != false && StartedInEndGame != true; }
        }

        [JsonIgnore]
        public bool IsHardcoreRealm
        {
            get { return Hardcore == true; }
        }
    }

    public class NewsModel : BackendModel
    {
        public string Type;

        public string Title;

        public string Description;

        public DateTime StartDate;

        public DateTime EndDate;

        public string BannerImageLink;

        public string HeaderImageLink;

        public string Content;
    }

    public class LoginQueueModel : BackendModel
    {
        public long PeopleAhead;

        public int EstimatedWaitTime;

        public int QueueRefreshTime;

        public string Message;
    }

    public class ServerConfig : BackendModel
    {
        public bool? ElasticLog4Net;

        public bool? ShouldKillBuild;
    }

    public class ClientConfig : BackendModel
    {
        public string AppId;

        public string StartupMessage;

        public List<string> StartupMessages;

        public int PercentOfUsersThatAttachLogsOnExit;

        public int PercentOfUsersThatSendReports;

        public int BacktraceLogSizeThresholdMB;

        public int MinimumExceptionCountToSendReport;

        public Dictionary<string, float> TelemetryRateSettings;

        public float HeartbeatInterval;

        public int CurrentLiveSteamBuildID;

        public string AmplitudeTarget;

        public bool AllowBackups;
    }

    public class AppModel : BackendModel
    {
        public string BuildId;
    }

    public class BackendConfig
    {
        public bool Experimental;

        /// <summary>
        /// Static, so one environment value is shared process-wide rather than held per instance.
        /// </summary>
        public static BackendEnvironment CURRENT_ENVIRONMENT;
    }

    /// <summary>
    /// Reads return empty lists or default(T), writes complete at once without storing anything,
    /// and SetAccountIdAndKey yields a null Account.
    /// </summary>
    public class StubKeyValueStore : IKeyValueStore
    {
        public Task<List<T>> GetAllValues<T>(string keyPrefix)
        {
            return Task.FromResult(new List<T>());
        }

        public Task<T> GetValue<T>(string keyPrefix, string id, string slot = null)
        {
            return Task.FromResult(default(T));
        }

        public Task SetValue<T>(string keyPrefix, string id, T value, string slot = null)
        {
            return Task.CompletedTask;
        }

        public void SetOrUpdateValue(string prefix, string value, string oldKey)
        {
        }

        public Task<Account> SetAccountIdAndKey(string prefix, string oldKey, string newKey)
        {
            return Task.FromResult<Account>(null);
        }

        public string GetCompositeKey(string keyPrefix, string id, string slot = null)
        {
            // Only a null slot leaves the third segment off. Prefix "chars" with id "a1" gives
            // "chars/a1", and adding slot "2" gives "chars/a1/2".
            return slot == null ? keyPrefix + "/" + id : keyPrefix + "/" + id + "/" + slot;
        }
    }
}
