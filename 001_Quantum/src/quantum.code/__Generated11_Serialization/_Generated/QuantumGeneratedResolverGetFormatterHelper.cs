namespace MessagePack.Quantum.Extension.Resolvers {
  using System;
  using System.Collections.Generic;


  [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  internal static class QuantumGeneratedResolverGetFormatterHelper {
    private static readonly Dictionary<Type, int> lookup;

    static QuantumGeneratedResolverGetFormatterHelper() {
    }

    internal static object GetFormatter(Type t) {
      return null;
    }
  }
}
