// Stand-in for Photon Quantum's Photon.Deterministic values (host engine, not served by any registry).
// Fixed-point numbers hold their raw long, so that a formatter writes and reads them exactly.
namespace Photon.Deterministic
{
    public struct FP { public long RawValue; public static FP FromRaw(long raw) => new FP { RawValue = raw }; }
    public struct FPVector2 { public FP X, Y; }
    public struct FPVector3 { public FP X, Y, Z; }
    public struct FPQuaternion { public FP X, Y, Z, W; }
    public struct FPMatrix4x4 { }
    public struct FPBounds2 { }
    public struct NullableFP { public long _hasValue; public FP _value; }
    public struct NullableFPVector2 { public long _hasValue; public FPVector2 _value; }
    public struct NullableFPVector3 { public long _hasValue; public FPVector3 _value; }
    public class DeterministicSessionConfig { }
    public class DeterministicTickInput { }
    public struct DeterministicTickInputSet { }
    [System.Flags] public enum DeterministicInputFlags : byte { }
}
