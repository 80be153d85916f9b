// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    /// <summary>
    /// AssetUsage is nested two levels deep and is written
    /// SerializedArmament.ViewAssetData.AssetUsage.
    /// </summary>
    public class SerializedArmament
    {
        public class ViewAssetData
        {
            public enum AssetUsage { }
        }
    }
    // Serializer.TryPreprocessData's kind of preprocessing.
    public enum SerializationPreprocessingKind { }
    /// <summary>
    /// These enums take the int default backing, so each defaults to 0 and prints as a number
    /// without named values.
    /// </summary>
    public enum ShapeType { }
    public enum ShieldCoreStatType { }
    public enum ShieldType { }
    /// <summary>
    /// AutoLoadSceneFromMapMode and FrictionType are both nested in SimulationConfig and must be
    /// qualified with it.
    /// </summary>
    public class SimulationConfig
    {
        public enum AutoLoadSceneFromMapMode { }
        public enum FrictionType { }
    }
    public enum SimulationConfigChecksumErrorDumpOptions { }
    public enum SimulationUpdateTime { }
    public enum SoundStrength { }
    public enum SpawnPositioningType { }
    public enum SpecialState { }
    public enum StatModificationType { }
    public enum StatSourceLayers { }
    public enum StatType { }
    public enum TierType { }
    public enum TimeOfDay { }
    public enum ToolCoreStatType { }
    public enum ToolType { }
    /// <summary>
    /// TrapSensorType is reached as TrapData.TrapSensorType.
    /// </summary>
    public class TrapData
    {
        public enum TrapSensorType { }
    }
    public enum TriggerActivation { }
    public enum TriggerZoneType { }
    public enum TrinketCoreStatType { }
    public enum TrinketType { }
    public enum UsableType { }
    public enum WaveSpawnerWaveOverrideMode { }
}
