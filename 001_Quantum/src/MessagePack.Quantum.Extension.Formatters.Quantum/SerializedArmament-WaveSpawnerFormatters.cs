#pragma warning disable 105
using MessagePack;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    /// <summary>
    /// Formatter for the AssetUsage enum nested in SerializedArmament.ViewAssetData. It has no
    /// fields, so a single instance carries nothing from one call to the next.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class AssetUsageFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SerializedArmament.ViewAssetData.AssetUsage>
    {
        /// <summary>
        /// The ref parameter lets the inner formatter swap bytes for a larger array when the
        /// encoded integer does not fit after offset. Callers must keep using the array they get
        /// back, not the one they passed in.
        /// </summary>
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.SerializedArmament.ViewAssetData.AssetUsage value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // (int) value becomes a non-null int?, so the nil branch of the nullable formatter is
            // never taken on write. The integer is stored in the smallest MessagePack form:
            // underlying value 3 becomes the single byte 0x03 and the method returns 1.
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        /// <summary>
        /// readSize tells the caller how far to advance offset to reach the next item. For the
        /// one-byte 0x03 example it is 1.
        /// </summary>
        public global::Quantum.SerializedArmament.ViewAssetData.AssetUsage Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // The explicit cast unwraps the int? before converting. A MessagePack nil at offset
            // therefore makes the cast throw InvalidOperationException instead of yielding a
            // default member.
            return (global::Quantum.SerializedArmament.ViewAssetData.AssetUsage) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Only the number travels on the wire, so renumbering ShapeType members changes the meaning of
    /// data already stored.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ShapeTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ShapeType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ShapeType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Negative underlying values round-trip as well: -1 is written as the single negative
            // fixint byte 0xFF, and the return of 1 reports that one byte.
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.ShapeType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // The cast does not check that the number matches a declared ShapeType member. Any int
            // in the data, say 99, comes back as an enum value carrying 99.
            return (global::Quantum.ShapeType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Encodes ShieldCoreStatType through the shared NullableInt32Formatter.Instance singleton; the
    /// class has no integer encoder of its own.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ShieldCoreStatTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ShieldCoreStatType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ShieldCoreStatType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // offset is an absolute index into bytes. The return value counts bytes written from
            // that point and is not the new end position, so the caller adds it to offset.
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.ShieldCoreStatType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.ShieldCoreStatType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// ShieldType and ShieldCoreStatType produce identical bytes for equal numbers, because the
    /// encoding carries no type tag. Reading with the wrong formatter silently yields the wrong
    /// enum.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ShieldTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ShieldType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ShieldType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Multi-byte forms are big-endian as MessagePack specifies: 300 becomes 0xCD 0x01
            // 0x2C, and the method returns 3.
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.ShieldType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.ShieldType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Handles the AutoLoadSceneFromMapMode enum nested in SimulationConfig. Nesting changes only
    /// the qualified type name in the interface, not the bytes, which follow the same rules as
    /// every other enum here.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class AutoLoadSceneFromMapModeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SimulationConfig.AutoLoadSceneFromMapMode>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.SimulationConfig.AutoLoadSceneFromMapMode value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // The returned count depends on the value, not the type. 0 to 127 take one byte, 128
            // to 255 take two (200 becomes 0xCC 0xC8), 256 to 65535 take three, and larger
            // positive values take five.
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.SimulationConfig.AutoLoadSceneFromMapMode Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.SimulationConfig.AutoLoadSceneFromMapMode) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for SimulationConfig.FrictionType. Its mechanism is identical to its neighbours;
    /// only the cast target differs.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class FrictionTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SimulationConfig.FrictionType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.SimulationConfig.FrictionType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        /// <summary>
        /// Deserialize takes the array by value rather than by ref, because reading never needs to
        /// grow or replace the buffer.
        /// </summary>
        public global::Quantum.SimulationConfig.FrictionType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.SimulationConfig.FrictionType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// A SimulationConfigChecksumErrorDumpOptions value holding a combined or out-of-range number
    /// is written as one plain integer and read back unchanged. Nothing here splits or validates
    /// it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class SimulationConfigChecksumErrorDumpOptionsFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SimulationConfigChecksumErrorDumpOptions>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.SimulationConfigChecksumErrorDumpOptions value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.SimulationConfigChecksumErrorDumpOptions Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // A value of 6 written here is read back as 6 exactly, whether or not 6 is a declared
            // member, since the cast performs no lookup.
            return (global::Quantum.SimulationConfigChecksumErrorDumpOptions) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for SimulationUpdateTime, built on the same int conversion as the other classes in
    /// this namespace.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class SimulationUpdateTimeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SimulationUpdateTime>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.SimulationUpdateTime value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // formatterResolver is passed through unchanged to the inner formatter; these classes
            // never consult it themselves.
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.SimulationUpdateTime Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.SimulationUpdateTime) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// The interface is closed over the non-nullable SoundStrength, so a field of type
    /// SoundStrength? would be served by a formatter for that other type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class SoundStrengthFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SoundStrength>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.SoundStrength value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // The zero member, which is the default of any enum, is written as the byte 0x00, and
            // the method returns 1.
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.SoundStrength Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.SoundStrength) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for SpawnPositioningType. Like the rest, its cost per value is one to five bytes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class SpawnPositioningTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SpawnPositioningType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.SpawnPositioningType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        /// <summary>
        /// Deserialize reads nothing itself: the offset, the array and the nil marker are all
        /// passed to NullableInt32Formatter, and this method only converts the result.
        /// </summary>
        public global::Quantum.SpawnPositioningType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.SpawnPositioningType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for SpecialState, encoded as its integer value with no type marker.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class SpecialStateFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SpecialState>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.SpecialState value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        /// <summary>
        /// Round trip: a SpecialState numbered 5 serializes to 0x05 with a return of 1. Reading
        /// that byte at the same offset gives readSize 1, and the cast turns int? 5 back into the
        /// same member.
        /// </summary>
        public global::Quantum.SpecialState Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.SpecialState) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for StatModificationType; its bytes match those of StatType for the same number.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class StatModificationTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.StatModificationType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.StatModificationType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Negative numbers below -32 leave the one-byte range: -100 is written as 0xD0 0x9C,
            // and the method returns 2.
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.StatModificationType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.StatModificationType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// StatSourceLayers values are written as their whole integer. If members are combined bitwise,
    /// the combined number is kept as is, because nothing here inspects individual bits.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class StatSourceLayersFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.StatSourceLayers>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.StatSourceLayers value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // The (int) cast reads the enum's underlying number, so for an int-backed enum the
            // full value reaches the encoder.
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.StatSourceLayers Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.StatSourceLayers) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for StatType, following the same int conversion as the others.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class StatTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.StatType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.StatType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        /// <summary>
        /// A nil in the data for a StatType field throws during the cast rather than returning
        /// StatType's zero member, so stored data must always hold an integer here.
        /// </summary>
        public global::Quantum.StatType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.StatType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for TierType. Tiers are stored by number only, so the order of members in the enum
    /// declaration matters to stored data only through the numbers it assigns.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class TierTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.TierType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.TierType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // The largest encoding any value here can need is five bytes: int.MinValue is written
            // as 0xD2 followed by four bytes, and the method returns 5.
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.TierType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.TierType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Quantum.TimeOfDay is serialized as its enum number, not as a clock value; both methods see
    /// only that integer.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class TimeOfDayFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.TimeOfDay>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.TimeOfDay value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        /// <summary>
        /// The value read back is whatever number was stored; mapping it to a time of day is left
        /// to the enum's declared members.
        /// </summary>
        public global::Quantum.TimeOfDay Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.TimeOfDay) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for ToolCoreStatType. Its bytes cannot be told apart from those of
    /// ShieldCoreStatType or TrinketCoreStatType with the same number.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ToolCoreStatTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ToolCoreStatType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ToolCoreStatType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.ToolCoreStatType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.ToolCoreStatType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for ToolType, one of several item-kind enums in this namespace that share the
    /// integer encoding.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ToolTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ToolType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ToolType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Several values written in a row advance by the returned counts. For example, 3 at
            // offset 0 returns 1, so the next value starts at offset 1.
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.ToolType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.ToolType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for the TrapSensorType enum nested in TrapData. Only the nested type name in the
    /// interface differs from the top-level enums.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class TrapSensorTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.TrapData.TrapSensorType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.TrapData.TrapSensorType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        /// <summary>
        /// Reading at an offset that points into the middle of a multi-byte integer would decode
        /// the wrong number, so callers must pass offsets produced by earlier readSize or return
        /// values.
        /// </summary>
        public global::Quantum.TrapData.TrapSensorType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.TrapData.TrapSensorType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for TriggerActivation, using the same int conversion as the others.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class TriggerActivationFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.TriggerActivation>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.TriggerActivation value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.TriggerActivation Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.TriggerActivation) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for TriggerZoneType; its wire form is the same integer encoding as
    /// TriggerActivation's.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class TriggerZoneTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.TriggerZoneType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.TriggerZoneType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.TriggerZoneType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.TriggerZoneType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for TrinketCoreStatType, encoded as a plain integer like the other core stat
    /// enums.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class TrinketCoreStatTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.TrinketCoreStatType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.TrinketCoreStatType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.TrinketCoreStatType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.TrinketCoreStatType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for TrinketType. Data written with it reads back as a TrinketType only through
    /// this class or another one that casts to TrinketType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class TrinketTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.TrinketType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.TrinketType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.TrinketType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.TrinketType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for UsableType, following the same serialize-and-cast pattern as its neighbours.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class UsableTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.UsableType>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.UsableType value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // The int? produced here is never null, so Serialize never writes MessagePack nil. The
            // only nil a Deserialize in this namespace can meet comes from data written by some
            // other writer.
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.UsableType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::Quantum.UsableType) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }

    /// <summary>
    /// Formatter for WaveSpawnerWaveOverrideMode, the last of the twenty-five enum formatters; it
    /// mirrors AssetUsageFormatter line for line apart from the enum type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WaveSpawnerWaveOverrideModeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.WaveSpawnerWaveOverrideMode>
    {
        public int Serialize(ref byte[] bytes, int offset, global::Quantum.WaveSpawnerWaveOverrideMode value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.Formatters.NullableInt32Formatter.Instance.Serialize(ref bytes, offset, (int) value, formatterResolver);
        }

        public global::Quantum.WaveSpawnerWaveOverrideMode Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // The conversion here is the same as in every Deserialize above: int? to enum with no
            // range check, and an exception on nil.
            return (global::Quantum.WaveSpawnerWaveOverrideMode) global::MessagePack.Formatters.NullableInt32Formatter.Instance.Deserialize(bytes, offset, formatterResolver, out readSize);
        }
    }
}
#pragma warning restore 105
