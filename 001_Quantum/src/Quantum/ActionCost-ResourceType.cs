// The game's own data types that these formatters name: only the members the formatters use.
using System.Runtime.InteropServices;
using MemoryPack;

namespace Quantum
{
    [MemoryPackable] public partial struct ActionCost { }
    [MemoryPackable] public partial class ActionExecutionCondition { }
    [MemoryPackable] public partial class ActionExecutionConditionHelper { }
    /// <summary>
    /// An enum declared without a base type uses int. With no named members,
    /// default(ActivityAssignmentKind) is zero, and any int can still be cast in and back out
    /// unchanged.
    /// </summary>
    public enum ActivityAssignmentKind { }
    [MemoryPackable] public partial class AnimatedActionDataCommon { }
    [MemoryPackable] public partial class ArmamentRemapData { }
    [MemoryPackable] public partial class ArmamentRemapInfo { }
    [MemoryPackable] public partial class AssetGuidModel { }
    [MemoryPackable] public partial class BackendDrivenAsset { }
    /// <summary>
    /// BackendDrivenAssetType has the same int backing and no named values, so printing any value
    /// gives its number rather than a name.
    /// </summary>
    public enum BackendDrivenAssetType { }
    [MemoryPackable] public partial class BackendDrivenAssets { }
    [MemoryPackable] public partial struct CascadeDamageAreaSettings { }
    [MemoryPackable] public partial struct CascadeDamageSettings { }
    public enum CascadeReactionType { }
    public enum CascadeTargetingMode { }
    public enum CostMode { }
    public enum EnemyCombatStyle { }
    /// <summary>
    /// Size = 8 fixes the sequential layout at eight bytes even though no field is declared.
    /// Marshal.SizeOf reports 8, and a native buffer of these places elements eight bytes apart.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct NavVertex { }
    public enum ResourceType { }
}
