/*
 * Stores a performance test's metadata as a versioned binary record. WriteTo writes a uint version
 * tag and then every field in a fixed order. ReadFrom checks the tag and then lets the private
 * constructor read the fields back in the same order. Adding, removing or reordering a field needs
 * matching edits in both methods and a new c_metadataVersion. Files written with any other version
 * are then rejected rather than misread.
 */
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

        /// <summary>
        /// The chained this() zero-initializes the struct before the fields are assigned. The reads
        /// must mirror WriteTo exactly, because BinaryReader has no field markers.
        /// </summary>
        private FileMetadata(BinaryReader reader)
            : this()
        {
            // FromBinary reverses ToBinary, which keeps the DateTimeKind along with the ticks.
            TimeOfTest = DateTime.FromBinary(reader.ReadInt64());
            PlatformName = reader.ReadString();
            SvnRevision = reader.ReadInt32();
            BuildId = reader.ReadInt32();
            // Both enums take one byte on disk, so only underlying values 0 to 255 survive a round
            // trip.
            TestType = (PerfTestType)reader.ReadByte();
            ProfilingConfig = (ProfilingConfig)reader.ReadByte();
            TestCase = reader.ReadString();
            SystemMemoryMb = reader.ReadInt32();
            GraphicsMemoryMb = reader.ReadInt32();
            GraphicsDevice = reader.ReadString();
            GraphicsApi = reader.ReadString();
            ProcessorName = reader.ReadString();
            GameResolution = reader.ReadString();
            Comment = reader.ReadString();
            MachineId = reader.ReadString();
            DeviceName = reader.ReadString();
            DeviceSettingsJson = reader.ReadString();
            FinishedTest = reader.ReadBoolean();
            MemoryAddressInHeap = reader.ReadUInt64();
        }

        public void WriteTo(BinaryWriter writer)
        {
            writer.Write(c_metadataVersion);
            writer.Write(TimeOfTest.ToBinary());
            // BinaryWriter.Write(string) throws on null, so every string field must be set before
            // WriteTo is called; a default FileMetadata has null strings.
            writer.Write(PlatformName);
            writer.Write(SvnRevision);
            writer.Write(BuildId);
            writer.Write((byte)TestType);
            writer.Write((byte)ProfilingConfig);
            writer.Write(TestCase);
            writer.Write(SystemMemoryMb);
            writer.Write(GraphicsMemoryMb);
            writer.Write(GraphicsDevice);
            writer.Write(GraphicsApi);
            writer.Write(ProcessorName);
            writer.Write(GameResolution);
            writer.Write(Comment);
            writer.Write(MachineId);
            writer.Write(DeviceName);
            writer.Write(DeviceSettingsJson);
            writer.Write(FinishedTest);
            writer.Write(MemoryAddressInHeap);
        }

        public static FileMetadata ReadFrom(BinaryReader reader)
        {
            uint version = reader.ReadUInt32();
            // A file with tag 9 throws "File metadata version 9, expected 10", and no other fields
            // are read.
            if (version != c_metadataVersion)
                throw new FormatException($"File metadata version {version}, expected {c_metadataVersion}");

            return new FileMetadata(reader);
        }

        #endregion
    }
}
