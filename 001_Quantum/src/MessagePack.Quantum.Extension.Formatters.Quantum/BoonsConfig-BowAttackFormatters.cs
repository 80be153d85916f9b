/*
 * Provides MessagePack formatters for a group of Quantum types: boons config, boss battle and
 * bounty directors with their ids and strategy data, boss gates, and bow attack data. Each class
 * implements IMessagePackFormatter<T> for exactly one type and shares no state with the others.
 * Every Serialize writes no bytes and returns a length of zero. Every Deserialize reads nothing,
 * reports zero bytes consumed, and returns either null or the type's default value. No call order
 * is needed, because none of the methods depend on anything set earlier.
 */
using Quantum;
using System.Numerics;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  /// <summary>
  /// The attribute marks the class as tool-generated, giving a generator name and an empty version
  /// string; analyzers and coverage tools use this marker to treat the class as generated code.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BoonsConfigFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BoonsConfig>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// The copy in offset1 is never advanced, so the result is always offset1 - offset = 0. By
    /// MessagePack's convention the return value is the number of bytes written, so a call at
    /// offset 40 returns 0 and the caller keeps writing at 40.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BoonsConfig value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      // The bytes array is not reassigned through the ref parameter, so the caller keeps the same
      // buffer with its contents unchanged.
      int offset1 = offset;
      return offset1 - offset;
    }

    /// <summary>
    /// readSize is assigned on the only path, as C# requires for an out parameter. A caller that
    /// advances its read cursor by readSize stays at the same offset.
    /// </summary>
    public global::Quantum.BoonsConfig Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // If BoonsConfig is a struct, default(...) yields an instance with every field zeroed; if it
      // is a class, it yields null.
      global::Quantum.BoonsConfig result = default(global::Quantum.BoonsConfig);
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BossBattleDirectorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BossBattleDirector>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// The value is never dereferenced, so a null BossBattleDirector also returns 0 without
    /// throwing.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BossBattleDirector value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    /// <summary>
    /// Neither bytes nor offset is read, so the result is the same for any input, even an empty
    /// array.
    /// </summary>
    public global::Quantum.BossBattleDirector Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // Assigning the null literal compiles only if BossBattleDirector is a reference type or a
      // nullable type. Callers of this formatter therefore get null back.
      global::Quantum.BossBattleDirector result = null;
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BossBattleDirectorStrategyDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BossBattleDirectorStrategyData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// No member formatter is looked up from formatterResolver, so the fields of
    /// BossBattleDirectorStrategyData are not visited.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BossBattleDirectorStrategyData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BossBattleDirectorStrategyData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // Callers get null for any input and should expect it before using the result.
      global::Quantum.BossBattleDirectorStrategyData result = null;
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BossBattleIntroOutroDirectorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BossBattleIntroOutroDirector>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// The result is 0 whatever BossBattleIntroOutroDirector value is passed, so a containing
    /// formatter that adds this length to its own offset moves forward by nothing.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BossBattleIntroOutroDirector value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BossBattleIntroOutroDirector Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      // Zero is reported before the result is built, so the out value is set even though nothing
      // is read.
      readSize = 0;
      global::Quantum.BossBattleIntroOutroDirector result = null;
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BossBattleIntroOutroDirectorStrategyDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BossBattleIntroOutroDirectorStrategyData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// This returns offset1 - offset, which is 0 for any offset. For example, offset 128 gives 128
    /// - 128 = 0.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BossBattleIntroOutroDirectorStrategyData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BossBattleIntroOutroDirectorStrategyData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      global::Quantum.BossBattleIntroOutroDirectorStrategyData result = null;
      return result;
    }
  }

  /// <summary>
  /// The class name joins the outer type BossBattleIntroOutroDirectorStrategyData and its nested
  /// type CinematicDetails with an underscore, because a C# class name cannot contain the dot of a
  /// nested type path.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BossBattleIntroOutroDirectorStrategyData_CinematicDetailsFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BossBattleIntroOutroDirectorStrategyData.CinematicDetails>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BossBattleIntroOutroDirectorStrategyData.CinematicDetails value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    /// <summary>
    /// The nested CinematicDetails type is deserialized the same way as the top-level types: zero
    /// bytes consumed and a null result.
    /// </summary>
    public global::Quantum.BossBattleIntroOutroDirectorStrategyData.CinematicDetails Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      global::Quantum.BossBattleIntroOutroDirectorStrategyData.CinematicDetails result = null;
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BossBattleResetDirectorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BossBattleResetDirector>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// No bytes are written for a BossBattleResetDirector, so the slice of the buffer after offset
    /// keeps whatever it held before the call.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BossBattleResetDirector value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BossBattleResetDirector Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // The null literal requires BossBattleResetDirector to be a reference or nullable type.
      global::Quantum.BossBattleResetDirector result = null;
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BossBattleResetDirectorIdFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BossBattleResetDirectorId>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// BossBattleResetDirectorId is passed by value. Because it is not read, a struct argument is
    /// only copied in, and nothing in the buffer changes.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BossBattleResetDirectorId value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BossBattleResetDirectorId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // The default expression gives a zeroed value if BossBattleResetDirectorId is a struct, or
      // null if it is a class, so callers get that value for every input.
      global::Quantum.BossBattleResetDirectorId result = default(global::Quantum.BossBattleResetDirectorId);
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BossBattleResetDirectorStrategyDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BossBattleResetDirectorStrategyData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// The returned length is 0, so nothing is appended to the buffer for
    /// BossBattleResetDirectorStrategyData.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BossBattleResetDirectorStrategyData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BossBattleResetDirectorStrategyData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // The result is null no matter what the bytes contain.
      global::Quantum.BossBattleResetDirectorStrategyData result = null;
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BossEnemySpawnerOverrideFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BossEnemySpawnerOverride>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// offset1 starts equal to offset and is never changed, so the subtraction is zero.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BossEnemySpawnerOverride value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BossEnemySpawnerOverride Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // BossEnemySpawnerOverride must be a reference or nullable type for this null assignment to
      // compile.
      global::Quantum.BossEnemySpawnerOverride result = null;
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BossGateDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BossGateData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// The return is 0 for a BossGateData, so an enclosing array or map formatter adds no bytes for
    /// this element.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BossGateData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BossGateData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // Callers get null back and must check it before reading BossGateData members.
      global::Quantum.BossGateData result = null;
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BossGateStaticInstanceDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BossGateStaticInstanceData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// No bytes are produced for any BossGateStaticInstanceData, including null.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BossGateStaticInstanceData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BossGateStaticInstanceData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // The out readSize of 0 and the null result come back together for every input.
      global::Quantum.BossGateStaticInstanceData result = null;
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BountyActivityProviderPersistentStateFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BountyActivityProviderPersistentState>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// BountyActivityProviderPersistentState is taken by value. It is neither read nor written to
    /// the buffer, and the length returned is 0.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BountyActivityProviderPersistentState value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BountyActivityProviderPersistentState Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // The default expression is a zeroed value for a struct or null for a class, so callers
      // cannot tell a decoded value from an empty one.
      global::Quantum.BountyActivityProviderPersistentState result = default(global::Quantum.BountyActivityProviderPersistentState);
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BountyProgressDirectorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BountyProgressDirector>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// The result is 0 for every offset, so callers can rely on the buffer length staying the same
    /// after this call.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BountyProgressDirector value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BountyProgressDirector Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // Callers get null for every input.
      global::Quantum.BountyProgressDirector result = null;
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BountyProgressDirectorIdFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BountyProgressDirectorId>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// The id is not written, and the zero length means no bytes are reserved for it in the output.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BountyProgressDirectorId value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BountyProgressDirectorId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // With no bytes consumed, the next read in the caller starts at the same offset it passed
      // in.
      global::Quantum.BountyProgressDirectorId result = default(global::Quantum.BountyProgressDirectorId);
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BountyProgressDirectorStrategyDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BountyProgressDirectorStrategyData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// No member formatters are resolved, so this returns 0 before any member of
    /// BountyProgressDirectorStrategyData is touched.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BountyProgressDirectorStrategyData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BountyProgressDirectorStrategyData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // The null literal again limits BountyProgressDirectorStrategyData to a reference or
      // nullable type.
      global::Quantum.BountyProgressDirectorStrategyData result = null;
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BowAttackAimConfigFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BowAttackAimConfig>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// The BowAttackAimConfig argument does not affect the result, which is always offset1 - offset
    /// = 0.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BowAttackAimConfig value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BowAttackAimConfig Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // For BowAttackAimConfig, callers get null and a read size of zero.
      global::Quantum.BowAttackAimConfig result = null;
      return result;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BowAttackChargedResolveBakedDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BowAttackChargedResolveBakedData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// BowAttackChargedResolveBakedData produces no bytes: the return is 0 and the buffer is left
    /// as it was.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BowAttackChargedResolveBakedData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      int offset1 = offset;
      return offset1 - offset;
    }

    public global::Quantum.BowAttackChargedResolveBakedData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // As with the other reference types in this group, the result is null and readSize stays 0,
      // so the caller's read position does not move.
      global::Quantum.BowAttackChargedResolveBakedData result = null;
      return result;
    }
  }
}
