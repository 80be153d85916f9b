using System;
using System.IO;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;

namespace Moon.IO
{
    [PublicAPI]
    public static class RepositoryDirectory
    {
        /// <summary>
        /// Stays null until a search succeeds. A failed search leaves it null, so each later Get
        /// searches again.
        /// </summary>
        private static string s_repoDirectory;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string Get()
        {
            if (s_repoDirectory is not null)
            {
                return s_repoDirectory;
            }

            Locate();

            return s_repoDirectory;
        }

        /// <summary>
        /// A directory counts as the repo root when it contains a "Moon" subdirectory.
        /// </summary>
        private static bool IsValidRepoRoot(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;

            var moon = Path.Combine(path, "Moon");
            return Directory.Exists(moon);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Locate()
        {
            var located = LocateImpl();
            if (located == null)
            {
                Debug.LogError("FAILED TO LOCATE REPO DIRECTORY");
                return;
            }

            s_repoDirectory = located;
            Debug.Log($"REPO DIRECTORY: {s_repoDirectory}");
        }

        private static string LocateImpl()
        {
            // Walk up from the assembly location
            var assemblyLocation = AppContext.BaseDirectory;
            if (TryLocateFromPath(assemblyLocation) is { } found)
            {
                return found;
            }

            return default;
        }

        private static string TryLocateFromPath(string assemblyLocation)
        {
            // This is an ordinal, case-sensitive test. Paths without the text "Moon" are never
            // walked.
            if (!assemblyLocation.Contains("Moon"))
            {
                // Can't find Moon in the path of the assembly
                return null;
            }

            // Max 64 parent directories to search
            const int c_maxIters = 64;

            var head = assemblyLocation;

            Moon.Debug.Log($"Using {nameof(LocateImpl)} to find repo (trying from {assemblyLocation})");

            for (var i = 0; i < c_maxIters; i++)
            {
                // Controls when to stop going up parent directories
                if (IsValidRepoRoot(head))
                {
                    Moon.Debug.Log($"Found repo root at {head}");
                    return head;
                }

                // Going up parent directory
                var oldHead = head;
                head = Path.GetDirectoryName(head);

                // Stops after checking a path of 3 characters or fewer, such as "/" or "C:\", so
                // the walk ends at the file-system root. The loop is also capped at 64 levels.
                if (oldHead.Length <= 3)
                {
                    return default;
                }
            }

            return default;
        }

        /// <summary>
        /// Tries to set <see cref="s_repoDirectory"/> by checking if the given file path exists.
        /// If it exists, tries to go up the parent directories until the root of the repo is reached AND it contains a directory with name "Moon".
        /// If the directory with name "Moon" is not present, tries again with the next parent directory.
        /// If we read the "Moon" folder, we assume we have reached the root of the repo and we set the repo directory.
        /// </summary>
        /// <param name="filePath">File to use to set the directory</param>
        /// <param name="foundRepo">Returns the path of the located repository.</param>
        /// <returns>
        ///     <see cref="TryInitResult.Success"/> if everything went as expected, otherwise the reason of the failure.
        /// </returns>
        /// <seealso cref="TryInitResult"/>
        public static TryInitResult TryInitFromKnownFileInRepo(string filePath, out string foundRepo)
        {
            foundRepo = null;

            if (!File.Exists(filePath))
            {
                return TryInitResult.FileDoesNotExist;
            }

            // Captured before the walk so that a repo already set can be compared with the nearest
            // enclosing one.
            var previousRepoPath = s_repoDirectory;

            var dir = filePath;
            while (true)
            {
                // Starts from the file's own directory; the nearest ancestor containing "Moon"
                // wins.
                dir = Path.GetDirectoryName(dir);

                // The top of the path was reached without finding "Moon".
                if (string.IsNullOrEmpty(dir))
                {
                    return TryInitResult.FileIsNotInRepo;
                }

                var possibleRepo = Path.Combine(dir, "Moon");

                if (!Directory.Exists(possibleRepo))
                {
                    continue;
                }

                // A different repo that is already set is never overwritten, and foundRepo stays
                // null. The same repo is accepted and set again.
                if (previousRepoPath is not null && previousRepoPath != dir)
                {
                    return TryInitResult.RepoDirectoryAlreadySetAndDifferent;
                }

                s_repoDirectory = dir;

                foundRepo = dir;

                break;
            }

            return TryInitResult.Success;
        }

        /// <summary>
        /// Results from trying to locate a repository using a path that is likely in it.
        /// </summary>
        /// <seealso cref="TryInitFromKnownFileInRepo"/>
        public enum TryInitResult
        {
            Success,
            FileDoesNotExist,
            FileIsNotInRepo,
            RepoDirectoryAlreadySetAndDifferent,
        }
    }
}
