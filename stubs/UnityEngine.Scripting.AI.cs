// Stand-in for the Unity engine types the formatters name (host engine, not rebuilt).
namespace UnityEngine.Scripting
{
    [System.AttributeUsage(System.AttributeTargets.All)]
    public sealed class PreserveAttribute : System.Attribute { }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent { }
}

namespace Unity.IL2CPP.CompilerServices
{
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Struct)]
    public sealed class Il2CppEagerStaticClassConstructionAttribute : System.Attribute { }
}
