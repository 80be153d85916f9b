/*
 * Defines MessagePack formatters for eighteen Quantum types, each implementing
 * IMessagePackFormatter<T> with the byte-array API. In that API, Serialize writes a value into
 * bytes starting at offset and returns how many bytes it wrote. Deserialize reads from offset and
 * reports how many bytes it consumed through readSize. In every class here, Serialize writes
 * nothing and returns 0. Deserialize consumes nothing, sets readSize to 0 and returns default(T).
 * The classes share no state, touch no static data and call nothing, so they need no call order
 * and can be used in any sequence.
 */
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CrossBossGateActionData"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CrossBossGateActionDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CrossBossGateActionData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize neither reads value nor formatterResolver, nor indexes bytes, so a null value, a
    /// null resolver or a buffer too short for offset raises no exception here. The result is just
    /// the returned byte count of zero.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CrossBossGateActionData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      // The caller adds this count to its offset, so a caller writing at offset 40 continues at 40
      // and the next value is written where this one would have started.
      return default(int);
    }

    /// <summary>
    /// Deserialize never indexes bytes, so an offset at or past the end of the array does not throw
    /// inside this method.
    /// </summary>
    public global::Quantum.CrossBossGateActionData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      // readSize is what the caller adds to its read position, so a caller at offset 12 stays at
      // 12 and hands the same bytes to the next formatter.
      readSize = 0;
      // default(T) is null if CrossBossGateActionData is a class and a value with every field
      // zeroed if it is a struct.
      return default(global::Quantum.CrossBossGateActionData);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CrucibleAltarInteractableData"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CrucibleAltarInteractableDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CrucibleAltarInteractableData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// bytes is passed by ref so that a formatter may swap in a larger array when it needs room.
    /// This body never assigns it, so the caller keeps the very same array reference and length.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CrucibleAltarInteractableData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      // Returning 0 tells the caller that nothing at or after offset was changed.
      return default(int);
    }

    /// <summary>
    /// The out parameter readSize must be assigned on every path before the method returns, which
    /// the next statement does first.
    /// </summary>
    public global::Quantum.CrucibleAltarInteractableData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      // Zero consumed bytes means the read cursor does not move past any encoding of
      // CrucibleAltarInteractableData.
      readSize = 0;
      return default(global::Quantum.CrucibleAltarInteractableData);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CrucibleConfig"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CrucibleConfigFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CrucibleConfig>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// When a caller sums the sizes of several values written one after another, this formatter
    /// adds nothing. For example, 5 bytes, then this value, then 3 bytes totals 8.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CrucibleConfig value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// No input is read, so two calls on different buffers or offsets return equal results and both
    /// report zero bytes read.
    /// </summary>
    public global::Quantum.CrucibleConfig Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      // The value returned carries no data taken from bytes. Any CrucibleConfig fields come out at
      // their type defaults.
      return default(global::Quantum.CrucibleConfig);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CrucibleEndOfFloorCinematicActionData"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CrucibleEndOfFloorCinematicActionDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CrucibleEndOfFloorCinematicActionData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// The value argument is ignored, so two different CrucibleEndOfFloorCinematicActionData
    /// instances produce the same output: no bytes at all.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CrucibleEndOfFloorCinematicActionData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// readSize is set before the return, and the result does not depend on bytes, offset or
    /// formatterResolver.
    /// </summary>
    public global::Quantum.CrucibleEndOfFloorCinematicActionData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.CrucibleEndOfFloorCinematicActionData);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CrucibleFloorFinishedLeverData"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CrucibleFloorFinishedLeverDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CrucibleFloorFinishedLeverData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize leaves bytes untouched from offset onward and reports a size of 0 for
    /// CrucibleFloorFinishedLeverData.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CrucibleFloorFinishedLeverData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize returns default(CrucibleFloorFinishedLeverData) and a readSize of 0, regardless
    /// of what bytes holds at offset.
    /// </summary>
    public global::Quantum.CrucibleFloorFinishedLeverData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.CrucibleFloorFinishedLeverData);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CrucibleFloorFinishedLeverStaticInstanceData"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CrucibleFloorFinishedLeverStaticInstanceDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CrucibleFloorFinishedLeverStaticInstanceData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// The resolver is normally used to look up formatters for member types. This method makes no
    /// lookup, so nothing is written for CrucibleFloorFinishedLeverStaticInstanceData.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CrucibleFloorFinishedLeverStaticInstanceData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// No nested formatter is resolved or invoked, so reading takes constant time whatever the
    /// buffer size.
    /// </summary>
    public global::Quantum.CrucibleFloorFinishedLeverStaticInstanceData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      // With readSize 0, a caller at offset 100 reads its next item from offset 100.
      readSize = 0;
      return default(global::Quantum.CrucibleFloorFinishedLeverStaticInstanceData);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CruciblePlayerControllerPlugin"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CruciblePlayerControllerPluginFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CruciblePlayerControllerPlugin>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize makes no writes and no resolver calls, and it returns 0 for any
    /// CruciblePlayerControllerPlugin argument, null included.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CruciblePlayerControllerPlugin value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize reports that 0 bytes were consumed and yields
    /// default(CruciblePlayerControllerPlugin).
    /// </summary>
    public global::Quantum.CruciblePlayerControllerPlugin Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.CruciblePlayerControllerPlugin);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CrucibleTeleportActionData"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CrucibleTeleportActionDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CrucibleTeleportActionData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize writes no header or fields for CrucibleTeleportActionData. The returned 0 leaves
    /// the caller's offset where it was.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CrucibleTeleportActionData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize hands back default(CrucibleTeleportActionData) and does not advance the caller's
    /// position.
    /// </summary>
    public global::Quantum.CrucibleTeleportActionData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.CrucibleTeleportActionData);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CrucibleUpgradesQuestDirector"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CrucibleUpgradesQuestDirectorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CrucibleUpgradesQuestDirector>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// The result is 0 for every input, so a caller that grows its buffer by the returned size
    /// grows it by nothing for CrucibleUpgradesQuestDirector.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CrucibleUpgradesQuestDirector value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize returns default(CrucibleUpgradesQuestDirector), which is null if that type is a
    /// class, and consumes 0 bytes.
    /// </summary>
    public global::Quantum.CrucibleUpgradesQuestDirector Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.CrucibleUpgradesQuestDirector);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CrucibleUpgradesQuestDirectorStrategyData"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CrucibleUpgradesQuestDirectorStrategyDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CrucibleUpgradesQuestDirectorStrategyData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize returns 0 and leaves bytes, offset and value unchanged for
    /// CrucibleUpgradesQuestDirectorStrategyData.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CrucibleUpgradesQuestDirectorStrategyData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize assigns readSize 0 first and then returns
    /// default(CrucibleUpgradesQuestDirectorStrategyData) without examining bytes.
    /// </summary>
    public global::Quantum.CrucibleUpgradesQuestDirectorStrategyData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.CrucibleUpgradesQuestDirectorStrategyData);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CullingGroupSettings"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CullingGroupSettingsFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CullingGroupSettings>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize for CullingGroupSettings writes nothing. A caller starting at offset 8 gets 0 back
    /// and stays at 8.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CullingGroupSettings value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize for CullingGroupSettings reads nothing. It returns the type's default value with
    /// readSize 0.
    /// </summary>
    public global::Quantum.CullingGroupSettings Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.CullingGroupSettings);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CurveData"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CurveDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CurveData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize returns 0 for CurveData, so the caller's running offset and total size are
    /// unchanged.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CurveData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize returns default(CurveData) and reports readSize 0, whatever the buffer holds
    /// from offset onward.
    /// </summary>
    public global::Quantum.CurveData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.CurveData);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CurveEvent"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CurveEventFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CurveEvent>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize ignores its CurveEvent argument and writes no bytes. The returned 0 is the whole
    /// output size.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CurveEvent value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize gives default(CurveEvent). Because readSize is 0, the bytes at offset stay
    /// available to the next read.
    /// </summary>
    public global::Quantum.CurveEvent Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.CurveEvent);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CustomAmountScaler"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CustomAmountScalerFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CustomAmountScaler>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize writes nothing for CustomAmountScaler and returns 0, whether value is null or not.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CustomAmountScaler value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize produces default(CustomAmountScaler) and sets readSize to 0 without
    /// bounds-checking offset against bytes.Length.
    /// </summary>
    public global::Quantum.CustomAmountScaler Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.CustomAmountScaler);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CustomDamageModifier"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CustomDamageModifierFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CustomDamageModifier>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize for CustomDamageModifier returns 0 bytes written and leaves the buffer reference
    /// unchanged.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CustomDamageModifier value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize for CustomDamageModifier consumes 0 bytes and returns the type's default.
    /// </summary>
    public global::Quantum.CustomDamageModifier Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.CustomDamageModifier);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.CuttableTreeTrunkEntityData"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class CuttableTreeTrunkEntityDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CuttableTreeTrunkEntityData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize writes no encoding of CuttableTreeTrunkEntityData, and it reports 0 so the
    /// caller's offset does not advance.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.CuttableTreeTrunkEntityData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize returns default(CuttableTreeTrunkEntityData) with readSize 0. It performs no
    /// reads from bytes.
    /// </summary>
    public global::Quantum.CuttableTreeTrunkEntityData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.CuttableTreeTrunkEntityData);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.DamageAmountCondition"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class DamageAmountConditionFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.DamageAmountCondition>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize ignores its DamageAmountCondition argument and resolver, writes nothing, and
    /// returns a size of 0.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.DamageAmountCondition value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize for DamageAmountCondition reports readSize 0 and returns default, whether or not
    /// bytes is null.
    /// </summary>
    public global::Quantum.DamageAmountCondition Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.DamageAmountCondition);
    }
  }
}
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  using global::System;
  using global::System.Collections.Generic;
  using global::Quantum;
  using global::Photon.Deterministic;

  using global::Cysharp.Text;
  using global::MessagePack;

  /// <summary>
  /// Custom format for <see cref="global::Quantum.DamageBalanceData"/>
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed partial class DamageBalanceDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.DamageBalanceData>
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    /// <summary>
    /// Serialize for DamageBalanceData writes no bytes. With a return of 0, a caller at offset 64
    /// continues at 64.
    /// </summary>
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.DamageBalanceData value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return default(int);
    }

    /// <summary>
    /// Deserialize for DamageBalanceData returns default(DamageBalanceData) and reports 0 bytes
    /// read, so the caller's position stays put.
    /// </summary>
    public global::Quantum.DamageBalanceData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      readSize = 0;
      return default(global::Quantum.DamageBalanceData);
    }
  }
}
