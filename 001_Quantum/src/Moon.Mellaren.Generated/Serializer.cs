  /*
   * Static entry points for writing values to bytes or text and reading them back. Each binary
   * entry point creates its own context and disposes it before returning. SContext gathers the
   * output in separate writers for type definitions, debug names and content, and keeps the maps
   * and back-reference tracker that index objects and strings. DContext reads from a span and
   * keeps the reference targets and a pooled back-reference table. The text path only converts
   * between string and bytes with Util's shared UTF-8 encoding and then takes the binary path.
   */
  using System;
  using System.Collections.Generic;
  using System.Text;
  using System.Runtime.CompilerServices;


namespace Moon.Mellaren.Generated {
  public static class Serializer {
    /// <summary>
    /// Produces a copy by a full round trip through SerializeToText and DeserializeFromText, so it
    /// costs as much as both put together.
    /// </summary>
    public static T    Duplicate<T>(ref      T value) => DeserializeFromText<T>(SerializeToText(ref         value));
    public static string SerializeToText<T>(ref                                                                        T value) => null;
    /// <summary>
    /// The string is encoded to bytes with the shared UTF-8 encoding in Util, then read by the
    /// binary Deserialize path.
    /// </summary>
    public static T      DeserializeFromText<T>(string                                                                 data) => Deserialize<T>(Util.Encoding.GetBytes(data));
    
    public static byte[] TryPreprocessData(ReadOnlySpan<byte> data, Quantum.SerializationPreprocessingKind kind) {
      byte[] result = default;
      return result;
    }

    private static byte[] TryTurnPlayerCharacterIntoPlayerSerializedData(ReadOnlySpan<byte> data) {
      byte[] result = default;
      return result;
    }
    
    public static bool HasValidChecksum(ReadOnlySpan<byte> data) {
      // Validity is decided by scanning the data as an SDocument and checking its stored checksum
      // against the data; the scanner's out value is discarded.
      return new Scanning.SDocument(data, out _).DoesChecksumMatchData();
    }
    
    public static byte[] Serialize<T>(ref T value) {
      // The context owns its writers and back-reference tracker, which Dispose must release before
      // returning.
      var context = new SContext();
      

      context.Dispose();
      return default;
    }


    public static byte[] SerializeContent<T>(ref T value) {
      var context = new SContext();

      SerializeContentImpl(ref context, ref value, out _);

      context.Dispose();
      return default;
    }

    private static void SerializeContentImpl<T>(ref SContext context, ref T value, out nint getTypeReferenceFn) {

      // A zero uint is written in little-endian order to TypeDefinitions, at the start of that
      // block, whatever T is.
      context.TypeDefinitions.SerializeLittleEndian<uint>(0);

      getTypeReferenceFn = default;
    }

    private static void WriteTypeDefinitionsFrom(ref SContext context, ref uint typeDefCount, int offset, ulong remainder) {
    }

    private static void WriteTypeDefinition(ref SContext context, DocModel.TypeDefinition typeDefinition) {
    }





    public static T Deserialize<T>(ReadOnlySpan<byte> data) {
      // The context takes the whole input span as its unread Remainder.
      var context = new DContext(data);
      T result;

      Unsafe.SkipInit(out result);
      context.Dispose();
      return result;
    }

    public static T DeserializeContentUnsafe<T>(ReadOnlySpan<byte> content) {
      var context = new DContext(content);

      context.Dispose();
      return default;
    }

    

    private static Moon.Mellaren.Util.MetadataCompatibilityReport? GetMetadataCompatibility(in Scanning.SMetadata meta) {
      return null;
    }

    /// <summary>
    /// Zero means compatible; the two nonzero values tell a file-format mismatch apart from a
    /// mismatch in type definitions.
    /// </summary>
    private enum CompatabilityResult {
      Compatible                    = 0,
      FileFormatVersionIncompatible = 1,
      DefinitionsIncompatible       = 2,
    }
  }

  /// <summary>
  /// State for one serialization pass. A ref struct lives only on the stack, so it is passed by ref
  /// to helpers rather than stored.
  /// </summary>
  internal unsafe ref struct SContext {
    public UsedTypes UsedTypes;
    public Moon.Mellaren.Util.BlockWriter TypeDefinitions;
    public Moon.Mellaren.Util.BlockWriter DebugNames;
    public Moon.Mellaren.Util.BlockWriter Content;
    

    /// <summary>
    /// Objects are keyed by reference identity, so two distinct objects that are Equals get
    /// separate indexes, while strings below are keyed by value and equal strings share one index.
    /// </summary>
    public readonly Dictionary<object, int>          ObjectToIndex;
    public readonly Dictionary<string, int>          StringToIndex;
    public                       Moon.Mellaren.Util.BackRefTracker      BackRefTracker;
    
    public uint PolymorphicHeaderOffset;
    public uint PolymorphicValueOffset;

    public SContext() {
      TypeDefinitions = new Moon.Mellaren.Util.BlockWriter();
      DebugNames      = new Moon.Mellaren.Util.BlockWriter();
      Content         = new Moon.Mellaren.Util.BlockWriter();
      ObjectToIndex   = new Dictionary<object, int>(IdentityEqualityComparer.Instance);
      StringToIndex   = new Dictionary<string, int>();
      BackRefTracker  = new Moon.Mellaren.Util.BackRefTracker();
    }

    /// <summary>
    /// Releases the three writers and the tracker; the two dictionaries are left to the garbage
    /// collector.
    /// </summary>
    public void Dispose() {
      TypeDefinitions.Dispose();
      DebugNames.Dispose();
      Content.Dispose();
      BackRefTracker.Dispose();
    }
  }

  /// <summary>
  /// State for one deserialization pass; Remainder is the part of the input not yet read.
  /// </summary>
  internal ref struct DContext {    
    public readonly List<object>            ReferenceTargets;
    public          Moon.Collections.PooledList<uint>        BackRefMappingTable;


    public          ReadOnlySpan<byte>      Remainder;
    
    public DContext(ReadOnlySpan<byte> remainder) {
      ReferenceTargets    = new List<object>();
      // The table comes from a pool and is handed back in Dispose, the only resource this context
      // releases.
      BackRefMappingTable = Moon.Collections.PooledList<uint>.New();
      Remainder           = remainder;
    }

    public void Dispose() {
      BackRefMappingTable.Dispose();
    }

    public void EnsureNoHangingBytes() {
    }
  }

  /// <summary>
  /// This attribute makes IL2CPP run the static constructor eagerly at startup instead of checking
  /// for it on each access.
  /// </summary>
  [Unity.IL2CPP.CompilerServices.Il2CppEagerStaticClassConstructionAttribute]
  internal struct UsedTypes {
    /// <summary>
    /// Three 64-bit words, 192 bits in all.
    /// </summary>
    public  ulong V0;
    public  ulong V1;
    public  ulong V2;

    private static readonly UsedTypes[] s_definitionDependencies;
    
    
    private UsedTypes(ulong v0, ulong v1, ulong v2) {
    }

    public void IncludeFrom(int definitionDependenciesIndex) {
    }

    static UsedTypes() {
    }
  }

  internal static class UsedTypesExtensions {
    public static Span<ulong> AsSpan(this ref UsedTypes usedTypes) => default;
  }
  
  [Unity.IL2CPP.CompilerServices.Il2CppEagerStaticClassConstructionAttribute]
  internal sealed class IdentityEqualityComparer : IEqualityComparer<object> {
    public static readonly IdentityEqualityComparer Instance;


    /// <summary>
    /// RuntimeHelpers.GetHashCode gives the identity hash and ignores any override, so it agrees
    /// with the ReferenceEquals test in Equals.
    /// </summary>
    int IEqualityComparer<object>.GetHashCode(object o) {
      return RuntimeHelpers.GetHashCode(o);
    }

    bool IEqualityComparer<object>.Equals(object a, object b) {
      return ReferenceEquals(a, b);
    }

    static IdentityEqualityComparer() {
      Instance = new IdentityEqualityComparer();
    }
  }
  
  [Unity.IL2CPP.CompilerServices.Il2CppEagerStaticClassConstructionAttribute]
  internal static class Util {
    public static readonly UTF8Encoding Encoding;
    private static Migrations.MigrationJournal s_migrationJournal;

    /// <summary>
    /// The journal is made on the first call and stored only after Register returns, so if Register
    /// throws, the next call starts again with a new journal.
    /// </summary>
    public static Migrations.MigrationJournal GetMigrationJournal() {
      if (s_migrationJournal == null) {
        var journal = new Migrations.MigrationJournal();
        Migrations.GlobalVersions.Register(journal);
        s_migrationJournal = journal;
      }
      return s_migrationJournal;
    }

    public static void InitializeCollectionFromArray<T>(List<T> value, T[] array) {
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,,,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,,,,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,,,,,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,,,,,,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,,,,,,,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,,,,,,,,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,,,,,,,,,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,,,,,,,,,,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,,,,,,,,,,,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,,,,,,,,,,,,] array) where T : struct => null;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Span<T> MultiDimArrayAsSpan<T>(T[,,,,,,,,,,,,,,] array) where T : struct => null;

    static Util() {
      // The false argument turns off the byte order mark preamble.
      Encoding = new UTF8Encoding(false);
    }

    public struct NullableMimic<T> where T : struct {
      internal bool hasValue;
#pragma warning disable CS0649
      internal  T      value;
#pragma warning restore CS0649
    }
  }
}
