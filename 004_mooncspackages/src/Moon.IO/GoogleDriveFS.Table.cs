using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Moon.IO
{
    public static partial class GoogleDriveFS
    {
        /// <summary>
        /// The folders looked up on Google Drive, by name. No drive ids are known for them, so Id is left null (lookups go by Name).
        /// </summary>
        private static class Table
        {
            /// <summary>
            /// Name is the folder name matched on disk. Id also takes part in Segment equality, so
            /// two entries sharing a name and a null Id are the same cache key under the same
            /// parent.
            /// </summary>
            public static readonly (string Id, string Name) Moon = (null, "Moon");
            public static readonly (string Id, string Name) Moon_Apollo = (null, "Apollo");
            public static readonly (string Id, string Name) Moon_Apollo_Avatars = (null, "Avatars");
            public static readonly (string Id, string Name) Moon_Tech = (null, "Tech");
            public static readonly (string Id, string Name) Moon_Tech_Performance = (null, "Performance");
            public static readonly (string Id, string Name) Moon_Tech_Performance_Automation = (null, "Automation");
            public static readonly (string Id, string Name) Moon_Tech_Performance_Automation_ToolIndexes = (null, "ToolIndexes");
            public static readonly (string Id, string Name) Moon_Tech_Performance_Automation_Waypoints = (null, "Waypoints");
            public static readonly (string Id, string Name) ToolUploads = (null, "ToolUploads");
            public static readonly (string Id, string Name) ToolUploads_BuildQuantumFiles = (null, "BuildQuantumFiles");
            public static readonly (string Id, string Name) ToolUploads_StateSnapshots = (null, "StateSnapshots");

            /// The shared drives, the first segment of every lookup.
            public static readonly string[] SharedDrivePaths = { Moon.Name, ToolUploads.Name };
        }

        private sealed partial class Cache
        {
            /// <summary>
            /// Either root may be null. A null GDriveRoot makes every FindPath call return null.
            /// </summary>
            public Cache(string gDriveRoot, string sharedDrivesRoot)
            {
                GDriveRoot = gDriveRoot;
                SharedDrivesRoot = sharedDrivesRoot;
                PathsLock = new ReaderWriterLockSlim();
                // Keyed by (parent index, segment), with the value (own index, full path), so the
                // same folder name under two different parents gets two entries.
                Paths = new Dictionary<(int, Segment), (int, string)>();
            }
        }
    }

    internal static class FileAttributes_Unix
    {
        /// Whether the file exists; a "path:name" attribute path exists where the file system shows it as a file.
        public static bool FileExists(string path) => File.Exists(path);
    }
}
