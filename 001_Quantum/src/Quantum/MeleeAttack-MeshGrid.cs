// The game's own data types that these formatters name: only the members the formatters use.
using System.Runtime.InteropServices;

namespace Quantum
{
    public class MeleeAttackWindupData { }
    public class MeleeNoiseConfig { }
    public class MenuInteractionData { }
    public class MenuInteractionOptionData
    {
        public class VendorRestockSetup { }
    }
    public class MerchantRescueActivityDirector { }
    public class MerchantRescueActivityDirectorId { }
    public class MerchantRescueActivityDirectorStrategyData { }
    public class MerchantRescueSystemPersistentState { }
    /// <summary>
    /// IntMinMaxBounds and Node are nested classes, so they are reference types shared on
    /// assignment.
    /// </summary>
    public class MeshBVH
    {
        public class IntMinMaxBounds { }
        public class Node { }
    }
    public class MeshEdge { }
    public class MeshGrid
    {
        /// <summary>
        /// Size = 88 forces the sequential layout to 88 bytes, so Marshal.SizeOf reports 88 and a
        /// native buffer of cells places them 88 bytes apart.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 88)] public struct Cell { }
    }
}
