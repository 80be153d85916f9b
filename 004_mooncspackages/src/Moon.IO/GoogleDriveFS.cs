using System;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Moon.IO
{
    public static partial class GoogleDriveFS
    {
        /// <summary>
        /// Equality compares Id and Name by ordinal string equality. Null Ids compare equal, so
        /// segments built from the table match by Name alone. This makes it usable as part of the
        /// path cache key.
        /// </summary>
        public readonly struct Segment : IEquatable<Segment>
        {
            public readonly string Id;
            public readonly string Name;

            public Segment (string id, string name)
            {
                Id = id;
                Name = name;
            }

            public bool Equals (Segment other)
            {
                return Id == other.Id && Name == other.Name;
            }

            public override bool Equals (object obj)
            {
                return obj is Segment other && Equals(other);
            }

            public override int GetHashCode ()
            {
                return HashCode.Combine(Id, Name);
            }

            public static bool operator == (Segment left, Segment right)
            {
                return left.Equals(right);
            }

            public static bool operator != (Segment left, Segment right)
            {
                return !left.Equals(right);
            }
        }

        private const char c_directorySeparator = '\\';
        private static readonly object s_lock = new object();
        private static bool s_initialized = false;
        private static Cache s_cache = null;

        // Used for looking up drive IDs
        private const string c_driveIdSuffix = ":user.drive.id";
        /// <summary>
        /// Both suffixes are appended to a directory path and probed as files by PathHasDriveID.
        /// </summary>
        private const string c_teamDriveIdSuffix = ":user.drive.team_drive_id";

        #region Returning absolute directories

        /// <summary>
        /// Try to find the root of the directory that Google Drive is mounting in the user's file system.
        /// Calls <see cref="GetCache"/>, which uses <see cref="TryFindGDriveAndSharedDrivesRoot"/> to
        /// find the root once.
        /// </summary>
        public static string FindGDriveRoot()
        => GetCache().GDriveRoot;

        /// <summary>
        /// Try to get the root directory of the Moon folder on Google Drive.
        /// </summary>
        public static string FindMoon()
        => FindPath(new[] { Moon });

        /// <summary>
        /// Try to get the directory with all the apollo avatar files.
        /// </summary>
        public static string FindApolloAvatars()
        => FindPath(new[] { Moon, Moon_Apollo, Moon_Apollo_Avatars });

        /// <summary>
        /// Try to get the directory with all the performance automation data.
        /// </summary>
        public static string FindPerformanceAutomation()
        => FindPath(new[] { Moon, Moon_Tech, Moon_Tech_Performance, Moon_Tech_Performance_Automation });

        /// <summary>
        /// Try to get the directory with all the performance automation tool indexes.
        /// </summary>
        public static string FindPerformanceAutomationToolIndexes()
        => FindPath(new[] { Moon, Moon_Tech, Moon_Tech_Performance, Moon_Tech_Performance_Automation, Moon_Tech_Performance_Automation_ToolIndexes });

        /// <summary>
        /// Try to get the directory with all the performance automation waypoints.
        /// </summary>
        public static string FindPerformanceAutomationWaypoints()
        => FindPath(new[] { Moon, Moon_Tech, Moon_Tech_Performance, Moon_Tech_Performance_Automation, Moon_Tech_Performance_Automation_Waypoints });

        /// <summary>
        /// Try to get the directory where the build quantum files (<c>*.json.xz</c>) are stored.
        /// </summary>
        public static string FindBuildQuantumFiles()
        => FindPath(new[] { ToolUploads, ToolUploads_BuildQuantumFiles });

        /// <summary>
        /// Try to get the directory where the Profile Analysis Tool files (<c>*.pat</c>, <c>*.local_state</c>, <c>*.state.xz</c>) are stored.
        /// </summary>
        public static string FindStateSnapshots()
        => FindPath(new[] { ToolUploads, ToolUploads_StateSnapshots });

        #endregion

        #region Segment properties

        /// <summary>
        /// Each access builds a new Segment. Equality is by value, so repeated accesses still hit
        /// the same cache entries.
        /// </summary>
        private static Segment Moon => new Segment(Table.Moon.Id, Table.Moon.Name);
        private static Segment Moon_Apollo => new Segment(Table.Moon_Apollo.Id, Table.Moon_Apollo.Name);
        private static Segment Moon_Apollo_Avatars => new Segment(Table.Moon_Apollo_Avatars.Id, Table.Moon_Apollo_Avatars.Name);
        private static Segment Moon_Tech => new Segment(Table.Moon_Tech.Id, Table.Moon_Tech.Name);
        private static Segment Moon_Tech_Performance => new Segment(Table.Moon_Tech_Performance.Id, Table.Moon_Tech_Performance.Name);
        private static Segment Moon_Tech_Performance_Automation => new Segment(Table.Moon_Tech_Performance_Automation.Id, Table.Moon_Tech_Performance_Automation.Name);
        private static Segment Moon_Tech_Performance_Automation_ToolIndexes => new Segment(Table.Moon_Tech_Performance_Automation_ToolIndexes.Id, Table.Moon_Tech_Performance_Automation_ToolIndexes.Name);
        private static Segment Moon_Tech_Performance_Automation_Waypoints => new Segment(Table.Moon_Tech_Performance_Automation_Waypoints.Id, Table.Moon_Tech_Performance_Automation_Waypoints.Name);
        private static Segment ToolUploads => new Segment(Table.ToolUploads.Id, Table.ToolUploads.Name);
        private static Segment ToolUploads_BuildQuantumFiles => new Segment(Table.ToolUploads_BuildQuantumFiles.Id, Table.ToolUploads_BuildQuantumFiles.Name);
        private static Segment ToolUploads_StateSnapshots => new Segment(Table.ToolUploads_StateSnapshots.Id, Table.ToolUploads_StateSnapshots.Name);

        #endregion

        #region Cache

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static Cache GetCache ()
        {
            if (Volatile.Read(ref s_initialized))
            {
                // Pairs with the Volatile.Write below: a reader that sees the flag sees the cache
                return s_cache;
            }

            // This is the slow path, taken only before the cache exists. The cache is created at
            // most once per process.
            lock (s_lock)
            {
                // Checked again under the lock, because another thread may have created the cache
                // while this one waited.
                if (s_initialized)
                    return s_cache;

                s_cache = CreateCache();

                // The flag is written only after s_cache is assigned, so the lock-free read above
                // never sees the flag set without the cache.
                Volatile.Write(ref s_initialized, true);

                return s_cache;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Cache CreateCache ()
        {
            // A failed search still yields a cache, with null roots. The search therefore runs
            // once per process, and later lookups return null without touching the disk.
            if (!TryFindGDriveAndSharedDrivesRoot(out string gDriveRoot, out string sharedDrivesRoot))
            {
                Debug.LogError("GoogleDriveFS: Could not find root directories");
                return new Cache(null, null);
            }

            return new Cache(gDriveRoot, sharedDrivesRoot);
        }

        #endregion

        #region Finding GDrive and "shared drive" roots

        /// <summary>
        /// Search order: first the "Google Drive" folder under the user profile. If that is
        /// missing, shared drives directly under the profile, then each candidate volume from
        /// GetPotentialGDriveDrives. sharedDrivesRoot may equal gDriveRoot when the shared drives
        /// sit in the root itself.
        /// </summary>
        private static bool TryFindGDriveAndSharedDrivesRoot
        ([MaybeNullWhen(false)] out string gDriveRoot, [MaybeNullWhen(false)] out string sharedDrivesRoot)
        {
            gDriveRoot = null;
            sharedDrivesRoot = null;

            string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

            gDriveRoot = Path.Combine(home, "Google Drive");

            if (!Directory.Exists(gDriveRoot))
            {
                // Didn't find GDrive normally, let's try alternatives.

                if (TryFindSharedDrivesRoot(home) is {} sharedDrives)
                {
                    sharedDrivesRoot = sharedDrives;
                    return true;
                }

                List<string> potentialPaths = GetPotentialGDriveDrives();

                if (potentialPaths == null)
                    return false;

                // The first candidate holding shared drives wins, and that volume becomes the
                // Google Drive root.
                foreach (string root in potentialPaths)
                {
                    if (TryFindSharedDrivesRoot(root) is {} rootSharedDrives)
                    {
                        sharedDrivesRoot = rootSharedDrives;
                        gDriveRoot = root;
                        return true;
                    }
                }

                return false;
            }

            // The profile is checked before the "Google Drive" folder, so a shared-drives folder
            // directly in the profile takes precedence.
            if (TryFindSharedDrivesRoot(home) is {} shared)
            {
                sharedDrivesRoot = shared;
                return true;
            }

            // With neither found, the whole search fails even though the "Google Drive" folder
            // exists.
            if (TryFindSharedDrivesRoot(gDriveRoot) is {} gDriveSharedDrives)
            {
                sharedDrivesRoot = gDriveSharedDrives;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a separate "Shared drives" folder (either casing), or the given root itself when
        /// a known shared drive sits directly in it and a drive-id attribute is found. Returns null
        /// otherwise. Both casings are tried because on case-sensitive file systems only the exact
        /// name matches.
        /// </summary>
        private static string TryFindSharedDrivesRoot (string gDriveRoot)
        {
            const string c_teamDrives = "Shared drives";
            const string c_teamDrivesAlt = "Shared Drives";

            // Possible they have separated these things out
            string dir = Path.Combine(gDriveRoot, c_teamDrives);

            if (Directory.Exists(dir))
                return dir;

            string altDir = Path.Combine(gDriveRoot, c_teamDrivesAlt);

            if (Directory.Exists(altDir))
                return altDir;

            // Otherwise, it's integrated in and we cannot detect easily which subdirectories are supposed to be part of shared drives.

            foreach (string name in Table.SharedDrivePaths)
            {
                string path = Path.Combine(gDriveRoot, name);

                if (!Directory.Exists(path))
                    continue;

                // A drive-id attribute on the known folder marks the root as holding shared drives
                // directly.
                if (PathHasDriveID(path))
                    return gDriveRoot;

                // Otherwise, any directory in the root that carries a drive-id attribute counts as
                // evidence.
                foreach (string subDir in Directory.GetDirectories(gDriveRoot))
                    if (PathHasDriveID(subDir))
                        return gDriveRoot;

                // Only the first known folder that exists is examined; later names are never
                // tried.
                break; // Switch to other path strategy now that we found the shared drive
            }

            // Don't know how to detect which path we're supposed to use. Null result = failure!
            return null;
        }

        /// <summary>
        /// For example, for "/x/Moon" this probes "/x/Moon:user.drive.id" and then
        /// "/x/Moon:user.drive.team_drive_id".
        /// </summary>
        private static bool PathHasDriveID (string path)
        => FileAttributes_Unix.FileExists(path + c_driveIdSuffix) || FileAttributes_Unix.FileExists(path + c_teamDriveIdSuffix);

        /// <summary>
        /// Candidates in order: "/Volumes/GoogleDrive-ef/&lt;user&gt;" if it exists, then each
        /// directory in "/Volumes/GoogleDrive" whose name begins with the user name. An empty list
        /// is returned, never null, when none exist.
        /// </summary>
        private static List<string> GetPotentialGDriveDrives ()
        {
            List<string> list = new List<string>();

            string user = Environment.UserName;

            const string c_volumes = @"/Volumes";

            const string c_gDrive = "GoogleDrive";
            const string c_gDriveEf = "GoogleDrive-ef";

            string path = Path.Combine(c_volumes, c_gDriveEf);

            if (Directory.Exists(path))
            {
                path = Path.Combine(path, user);

                if (Directory.Exists(path))
                {
                    list.Add(path);
                }
            }

            path = Path.Combine(c_volumes, c_gDrive);

            if (Directory.Exists(path))
            {
                foreach (string dir in Directory.GetDirectories(path))
                {
                    string driveName = Path.GetFileName(dir);

                    // This is a prefix match, so any directory whose name begins with the user
                    // name is included.
                    if (driveName.StartsWith(user))
                        list.Add(dir);
                }
            }

            return list;
        }

        #endregion

        #region Lookup

        /// <summary>
        /// Resolves the segments one directory at a time from the shared-drives root (or the Google
        /// Drive root when there is none), caching each step. Returns null if the root is unknown,
        /// the span is empty, or any segment is missing on disk. Misses are not cached, so they are
        /// retried on the next call.
        /// </summary>
        private static string FindPath (ReadOnlySpan<Segment> segments)
        {
            Cache cache = GetCache();

            if (cache.GDriveRoot == null)
                return null; // No GDrive root

            if (segments.IsEmpty)
                return null; // No path, can't search for anything

            // Each resolved directory gets an index, so a segment is cached per parent directory
            string path = cache.SharedDrivesRoot ?? cache.GDriveRoot;
            // Index 0 stands for the starting root, and resolved directories get 1, 2, ... in
            // turn. For example, Moon then Tech gives (0, Moon) -> (1, ".../Moon") and then (1,
            // Tech) -> (2, ".../Moon/Tech").
            int parentIndex = 0;

            foreach (Segment segment in segments)
            {
                (int, Segment) key = (parentIndex, segment);
                (int Index, string FullPath) entry;
                bool found;

                // The lock is held only for the dictionary read. The disk check below runs outside
                // any lock.
                cache.PathsLock.EnterReadLock();
                try
                {
                    found = cache.Paths.TryGetValue(key, out entry);
                }
                finally
                {
                    cache.PathsLock.ExitReadLock();
                }

                if (!found)
                {
                    string resolved = TryResolveSegment(path, segment);

                    if (resolved == null)
                        return null;

                    cache.PathsLock.EnterWriteLock();
                    try
                    {
                        // Checked again under the write lock, because another thread may have
                        // added this key since the read. Its entry is kept, so each key keeps a
                        // single index.
                        if (!cache.Paths.TryGetValue(key, out entry))
                        {
                            // The pre-increment starts indexes at 1, leaving 0 for the root.
                            // NextIndex changes only under the write lock, so indexes stay unique.
                            entry = (++cache.NextIndex, resolved);
                            cache.Paths.Add(key, entry);
                        }
                    }
                    finally
                    {
                        cache.PathsLock.ExitWriteLock();
                    }
                }

                parentIndex = entry.Index;
                path = entry.FullPath;
            }

            return path;
        }

        /// <summary>
        /// Tries to find the <paramref name="segment"/> as a sub-directory of this directory.
        /// </summary>
        /// <returns>The subdirectory, if found. <see langword="null"/> otherwise.</returns>
        private static string TryResolveSegment (string directory, Segment segment)
        {
            // Only Name is used on disk; Id plays no part in resolving.
            if (directory == null || !Directory.Exists(directory))
                return null;

            string target = Path.Combine(directory, segment.Name);

            if (Directory.Exists(target))
                return target;

            return null;
        }

        #endregion

        private sealed partial class Cache
        {
            public readonly string GDriveRoot;
            public readonly string SharedDrivesRoot;
            public readonly ReaderWriterLockSlim PathsLock;
            public readonly Dictionary<(int, Segment), (int, string)> Paths;
            /// <summary>
            /// This is the last index handed out, read and written only while the PathsLock write
            /// lock is held.
            /// </summary>
            public int NextIndex;
        }
    }
}
