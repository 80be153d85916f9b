/*
 * Tests the lookups for the repository, Valsalia and Google Drive folders against trees built
 * under a fresh temp directory, which is deleted in finally. RepositoryDirectory is initialized
 * from a file known to be inside a repo and is then read back through Get. GoogleDriveFS searches
 * under HOME, which the test swaps out and restores.
 */
using System;
using System.IO;
using Moon.IO;
using Xunit;
using Assert = Xunit.Assert;

namespace Program.Tests.MoonCommon
{
    public class IoTests
    {
        static string NewTempDir(params string[] folders)
        {
            // A new GUID per call gives every test its own tree, and "N" drops the dashes.
            var root = Path.Combine(Path.GetTempPath(), "moon-io-" + Guid.NewGuid().ToString("N"));
            foreach (var folder in folders)
                Directory.CreateDirectory(Path.Combine(root, folder));
            return root;
        }

        [Fact]
        public void C13_RepositoryAndValsaliaDirectories_FoundFromKnownFile()
        {
            // Both repo and other contain a Moon folder, so a file under other points to a second,
            // different repository.
            var root = NewTempDir("Apollo/Valsalia/Versions/X.Y.Z", "repo/Moon", "repo/Tools", "other/Moon");
            var known = Path.Combine(root, "repo", "Tools", "known.txt");
            File.WriteAllText(known, "");
            File.WriteAllText(Path.Combine(root, "other", "known.txt"), "");
            try
            {
                // The repository is found by walking up from repo/Tools/known.txt to repo, and Get
                // returns that same path afterwards.
                Assert.Equal(RepositoryDirectory.TryInitResult.Success, RepositoryDirectory.TryInitFromKnownFileInRepo(known, out var repo));
                Assert.Equal(Path.Combine(root, "repo"), repo);
                Assert.Equal(repo, RepositoryDirectory.Get());
                Assert.Equal(Path.Combine(root, "Apollo", "Valsalia", "Versions", "X.Y.Z"), ValsaliaDirectory.Get());
                // Once a repository is set, a second one at a different path is refused instead of
                // replacing it.
                Assert.Equal(RepositoryDirectory.TryInitResult.RepoDirectoryAlreadySetAndDifferent,
                    RepositoryDirectory.TryInitFromKnownFileInRepo(Path.Combine(root, "other", "known.txt"), out _));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void C13_Rules_MissingFileOrRepo()
        {
            var root = NewTempDir("plain");
            var file = Path.Combine(root, "plain", "file.txt");
            File.WriteAllText(file, "");
            try
            {
                // A missing file and a file with no repository above it give different results,
                // and the out path is null on failure.
                Assert.Equal(RepositoryDirectory.TryInitResult.FileDoesNotExist, RepositoryDirectory.TryInitFromKnownFileInRepo(file + ".missing", out _));
                Assert.Equal(RepositoryDirectory.TryInitResult.FileIsNotInRepo, RepositoryDirectory.TryInitFromKnownFileInRepo(file, out var repo));
                Assert.Null(repo);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void C13_GoogleDriveFS_FindsFoldersUnderSharedDrives()
        {
            var home = NewTempDir("Google Drive/Shared drives/Moon/Tech/Performance/Automation/Waypoints", "Google Drive/Shared drives/ToolUploads");
            var previousHome = Environment.GetEnvironmentVariable("HOME");
            // HOME points at the temp tree during the lookups, and finally restores it; restoring
            // null removes the variable again.
            Environment.SetEnvironmentVariable("HOME", home);
            try
            {
                var shared = Path.Combine(home, "Google Drive", "Shared drives");
                Assert.Equal(Path.Combine(home, "Google Drive"), GoogleDriveFS.FindGDriveRoot());
                Assert.Equal(Path.Combine(shared, "Moon"), GoogleDriveFS.FindMoon());
                Assert.Equal(Path.Combine(shared, "Moon", "Tech", "Performance", "Automation", "Waypoints"), GoogleDriveFS.FindPerformanceAutomationWaypoints());
                // Folders that were not created come back null rather than throwing.
                Assert.Null(GoogleDriveFS.FindPerformanceAutomationToolIndexes());
                Assert.Null(GoogleDriveFS.FindStateSnapshots());
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", previousHome);
                Directory.Delete(home, true);
            }
        }
    }
}
