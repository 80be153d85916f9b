/*
 * Finds and caches the path of the Valsalia versions directory. Get returns the cached static path
 * if it has one. Otherwise Locate first uses any environment variable listed in s_knownKeys, and
 * only then falls back to LocateImpl. LocateImpl starts from RepositoryDirectory.Get and finds an
 * Apollo root, either from the repository's parent or by parsing the repository path. It then
 * appends Apollo/Valsalia/Versions/X.Y.Z and accepts the result only if that directory exists. A
 * failed lookup leaves the field null, so every later Get call repeats the search.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;


namespace Moon.IO
{
   [PublicAPI]
   public static class ValsaliaDirectory
   {
       private static string s_valsaliaDirectory;
       private static readonly string[] s_knownKeys =
       {
           "ValsaliaRepo",
       };

       [MethodImpl(MethodImplOptions.AggressiveInlining)]
       public static string Get ()
       {
           if (s_valsaliaDirectory != null)
               return s_valsaliaDirectory;

           Locate();

           return s_valsaliaDirectory;
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       private static void Locate ()
       {
           foreach (string key in s_knownKeys)
           {
               string fromEnvironment = Environment.GetEnvironmentVariable(key);

               // Only an unset variable is skipped; a set value is taken as is, even when empty or
               // not an existing directory.
               if (fromEnvironment == null)
                   continue;

               s_valsaliaDirectory = fromEnvironment;
               return;
           }

           // Assigned even when null, so a failure leaves nothing cached and the next Get retries.
           s_valsaliaDirectory = LocateImpl();

           if (s_valsaliaDirectory == null)
           {
               Debug.LogError("FAILED TO LOCATE VALSALIA DIRECTORY");
               return;
           }
       }

       private static string LocateImpl ()
       {
           string repositoryDirectory = RepositoryDirectory.Get();

           if (string.IsNullOrEmpty(repositoryDirectory))
               return null;

           // The parent-directory check runs first; path parsing is used only when the parent has
           // no Apollo subdirectory.
           string apolloRoot = GetApolloRoot(repositoryDirectory) ?? TryGetApolloRootFromRepositoryPath(repositoryDirectory);

           if (apolloRoot is null)
               return null;

           // Both strategies yield the directory above Apollo, so the Apollo segment is added back
           // here.
           string valsaliaDirectory = Path.Combine(apolloRoot, "Apollo", "Valsalia", "Versions", "X.Y.Z");

           return Directory.Exists(valsaliaDirectory) ? valsaliaDirectory : null;
       }

       private static bool IsApolloDirectory (string path)
       {
           if (string.IsNullOrEmpty(path))
               return false;

           string apolloDir = Path.Combine(path, "Apollo");
           return Directory.Exists(apolloDir);
       }

       // Gets the "Apollo" repository path for a given repository. If the parent directory is not Apollo, returns null
       private static string GetApolloRoot (string repositoryDirectory)
       {
           if (string.IsNullOrEmpty(repositoryDirectory))
               return null;

           string parent = Path.GetDirectoryName(repositoryDirectory);

           if (string.IsNullOrEmpty(parent))
               return null;

           if (IsApolloDirectory(parent))
               return Path.GetFullPath(parent);

           return null;
       }

       // Match known structure /Apollo/Valsalia/Versions/X.Y.Z
       private static string TryGetApolloRootFromRepositoryPath (string repositoryDirectory)
       {
           if (string.IsNullOrEmpty(repositoryDirectory))
               return null;

           ReadOnlySpan<char> rest = repositoryDirectory.AsSpan();

           // The segments are peeled from the end. For "/work/Apollo/Valsalia/Versions/X.Y.Z" the
           // checks see X.Y.Z, Versions, Valsalia and then Apollo, leaving rest as "/work".
           if (!TryExtractLastPathSegment(TrimLastPathSeparator(rest), out rest, out ReadOnlySpan<char> lastSegment))
               return null;

           if (!lastSegment.SequenceEqual("X.Y.Z"))
               return null;

           if (!TryExtractLastPathSegment(TrimLastPathSeparator(rest), out rest, out lastSegment))
               return null;

           if (!lastSegment.SequenceEqual("Versions"))
               return null;

           if (!TryExtractLastPathSegment(TrimLastPathSeparator(rest), out rest, out lastSegment))
               return null;

           if (!lastSegment.SequenceEqual("Valsalia"))
               return null;

           if (!TryExtractLastPathSegment(TrimLastPathSeparator(rest), out rest, out lastSegment))
               return null;

           if (!lastSegment.SequenceEqual("Apollo"))
               return null;

           // An empty rest means Apollo sat directly under the filesystem root, as in
           // "/Apollo/Valsalia/Versions/X.Y.Z", so "/" is used.
           return Path.GetFullPath(rest.IsEmpty ? "/" : rest.ToString());
       }

       private static ReadOnlySpan<char> TrimLastPathSeparator (ReadOnlySpan<char> s)
       {
           if (!s.IsEmpty && s[^1] == '/')
               return s[..^1];

           return s;
       }

       /// <summary>
       /// Only '/' counts as a separator, so backslash-separated paths never match the expected
       /// structure.
       /// </summary>
       private static bool TryExtractLastPathSegment (ReadOnlySpan<char> path, out ReadOnlySpan<char> remainder, out ReadOnlySpan<char> segment)
       {
           // Trailing slashes are all stripped, so "a/b//" yields segment "b".
           path = path.TrimEnd('/');

           int lastSeparator = path.LastIndexOf('/');

           if (lastSeparator < 0)
           {
               segment = path;
               remainder = path[..0];
               // A path with no '/' is reported as not found. This makes a relative "Apollo/..."
               // fail at the last step, because Apollo must have a separator before it.
               return false; // Not found
           }

           segment = path[(lastSeparator + 1)..];
           remainder = path[..lastSeparator];
           return true; // Found
       }
   }
}
