using System.Runtime.CompilerServices;
using UnityEngine.Scripting;

namespace Quantum {
  // Helper class to make sure the assembly code is not stripped away
  class AOTHelper {
    /// <summary>
    /// Preserve keeps this empty method from Unity's managed code stripping.
    /// </summary>
    [Preserve]
    internal static void EnsureNotStripped() {
    }
  }
}
