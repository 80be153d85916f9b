using System;
using System.IO;



namespace Moon.Telemetry.Performance.Service.Reports.IO
{
    public struct FileMetadata
    {
        #region Serialized data

        private const uint c_metadataVersion = 10u;

        // When adding new fields, increase c_metadataVersion
        public DateTime TimeOfTest;
        public string PlatformName;
        public int SvnRevision;
        public int BuildId;
        public PerfTestType TestType;
        public ProfilingConfig ProfilingConfig;
        public string TestCase;
        public int SystemMemoryMb;
        public int GraphicsMemoryMb;
        public string GraphicsDevice;
        public string GraphicsApi;
        public string ProcessorName;
        public string GameResolution;
        public string Comment;
        public string MachineId;
        public string DeviceName;
        public string DeviceSettingsJson;
        public bool FinishedTest;

        public ulong MemoryAddressInHeap;

        #endregion

        #region Read/write

        private FileMetadata(BinaryReader reader)
            : this()
        { }

        public void WriteTo(BinaryWriter writer)
        { }

        public static FileMetadata ReadFrom(BinaryReader reader) => default;

        #endregion
    }
}
