/*
 * Declares shared telemetry types: a flags enum of destinations, an enum of event kinds,
 * field-only data holders, log levels and an abstract indexer base. The data classes hold no
 * logic, and Json.NET serializes their public fields by default. Indexer derives from
 * Interceptable, keeps a serializer and two flags, and leaves connecting and sending to
 * subclasses.
 */
using System;
using Moon.InterceptorUtils;
using Newtonsoft.Json;

namespace Moon.Telemetria
{
    /// <summary>
    /// Each value is a distinct bit, so destinations combine with bitwise OR: Elastic | Amplitude
    /// is 1 + 4 = 5, and 0 names no destination.
    /// </summary>
    [Flags]
    public enum TelemetryDestination
    {
        Elastic = 1,
        Playfab = 2,
        Amplitude = 4,
        Final = 8
    }

    /// <summary>
    /// Values run from 0 in declaration order, so inserting or reordering members shifts the
    /// numbers of every later member.
    /// </summary>
    public enum Type
    {
        PlayModeEnter,
        PlayModeExit,
        Compilation,
        ServerSimulation,
        Desync,
        Exception,
        EditorHeartbeat,
        EditorEvents,
        MapGeoBakeData,
        NavMeshBakeData,
        Heartbeat,
        AsyncCommandWatchDog,
        PayloadLoadTime,
        Timing,
        DomainReload,
        ProjectStartup,
        EditorOpenLayer,
        EditorCloseLayer,
        Disconnect,
        GameLaunch,
        GameClose,
        SessionStart,
        SessionEnd,
        AccountCreate,
        CharacterCreate,
        Achievement,
        Progression,
        Login,
        Death,
        CombatReport,
        ActionUse,
        Damage,
        StaminaUse,
        Loot,
        Menu,
        Error,
        ServerRoomData,
        ServerException,
        ServerError,
        EditorWindow,
        Playfab,
        SDK,
        MatchResult,
        Activity,
        Quest,
        House,
        Dialogue,
        InfiniteDungeon,
        EditorPerformanceTracker,
        LoadForEdit,
        Gold,
        Settings,
        Initialization,
        Refinery,
        VendorTransaction,
        Upgrade,
        Backup,
        Whisper,
        WatchdogMood,
        RuneSummary,
        LootSummary,
        Respec,
        Crash,
        LocalizationError,
        CrucibleChamberSurvey,
        GenericSurvey
    }

    public enum LoadType
    {
        Chunk,
        Layer
    }

    public class PlayerData
    {
        public string AccountId;
        public string CharacterId;
    }

    public class SystemInformation
    {
        // device
        public string DeviceType;
        public string DeviceModel;

        // cpu
        public string ProcessorType;
        public int ProcessorCount;
        public int ProcessorFrequency;
        public int SystemMemorySize;

        // graphics
        public string GraphicsDeviceType;
        public string GraphicsDeviceName;
        public int GraphicsMemorySize;
        public string GraphicsDeviceVersion;
        public bool GraphicsMultiThreaded;
        public int GraphicsShaderLevel;

        // operating system
        public string OperatingSystem;
    }

    /// <summary>
    /// The int fields top out at 2,147,483,647; TotalUsage alone is fractional.
    /// </summary>
    public class QuantumMemoryStats
    {
        public int TotalMemory;
        public int TotalPages;
        public double TotalUsage;
        public int PagesFree;
        public int PagesUsed;
        public int PagesFull;
        public int BytesAllocated;
        public int BytesReserved;
        public int BytesCommitted;
    }

    /// <summary>
    /// Ordered least to most severe, so level &gt;= Warning selects Warning, Error and Fatal.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }

    /// <summary>
    /// Scene is the only member and equals 0, so default(PayloadType) is Scene.
    /// </summary>
    public enum PayloadType
    {
        Scene
    }
    
    /// <summary>
    /// HasData and Initialized start false for subclasses to set; Serializer is readonly, so only a
    /// constructor can assign it.
    /// </summary>
    internal abstract class Indexer : Interceptable
    {
        protected readonly JsonSerializer Serializer;
        protected bool HasData;
        protected bool Initialized;

        // Initialize the connection to the destination system.
        public abstract bool InitializeConnection();

        // Sends the collected data to the destination.
        public abstract void SendData();
    }

    public interface IDurationMeasurement
    {
        void SetDuration(float d);
    }
}
