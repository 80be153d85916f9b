// The game's own data types that these formatters name: only the members the formatters use.
using System.Runtime.InteropServices;

namespace Quantum
{
    /// <summary>
    /// These enums take no base type, so each is backed by int with default 0, and with no named
    /// values their ToString prints the number.
    /// </summary>
    public enum ModifierEventType { }
    public enum ModifierTag { }
    /// <summary>
    /// MovementState is nested, so it is written MovementData.MovementState. It is an enum type,
    /// not a field of MovementData.
    /// </summary>
    public class MovementData
    {
        public enum MovementState { }
    }
    public enum MovingPlatformControlType { }
    public enum MovingPlatformState { }
    /// <summary>
    /// Size = 4 fixes the struct at four bytes. The nested LinkType enum is a type, not an instance
    /// field, so it adds nothing to that size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct NavLink
    {
        public enum LinkType { }
    }
    public enum NavMeshArea { }
    /// <summary>
    /// RawPathAllocationStrategy is nested in Navigation and is reached only through that name.
    /// </summary>
    public class Navigation
    {
        public enum RawPathAllocationStrategy { }
    }
    public enum NpcInstanceSpawningState { }
    public enum NpcSpawnerTriggerType { }
    public enum PayloadAmountTarget { }
    public enum PayloadTriggerEventType { }
    public enum PeriodType { }
    public class PhaseTransitioningProjectileAttackData
    {
        public enum TargetingType { }
    }
    public enum PhysicsColliderType { }
    public enum PhysicsJointsTypes { }
    public enum PlagueAmplifierTargetType { }
    public enum PlagueChangeKind { }
    public enum PlagueSafeHavenStatus { }
    public enum PlayerDodgeControllerQuickStepDirectionsMode { }
    public class PlayerTargetingUtils
    {
        public enum ResolveTargetAttackType { }
    }
    public enum PrimeStateType { }
    public enum ProjectileCollisionResponseType { }
}
