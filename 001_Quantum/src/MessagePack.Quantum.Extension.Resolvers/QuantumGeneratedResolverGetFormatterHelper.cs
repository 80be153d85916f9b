namespace MessagePack.Quantum.Extension.Resolvers {
  using System;
  using System.Collections.Generic;


  [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  internal static class QuantumGeneratedResolverGetFormatterHelper {
    private static readonly Dictionary<Type, int> lookup;
    private static readonly List<Type> s_formatterTypes = new List<Type>();

    static QuantumGeneratedResolverGetFormatterHelper() {
      // every formatter of the part, indexed by the type it formats (an open generic formatter by its open type)
      lookup = new Dictionary<Type, int>();
      foreach (var formatter in typeof(QuantumGeneratedResolverGetFormatterHelper).Assembly.GetTypes()) {
        if (formatter.IsAbstract || formatter.Namespace == null || !(formatter.Namespace == "Quantum" || formatter.Namespace.StartsWith("MessagePack.Quantum.Extension.Formatters"))) continue;
        foreach (var i in formatter.GetInterfaces()) {
          if (!i.IsGenericType || i.GetGenericTypeDefinition() != typeof(global::MessagePack.Formatters.IMessagePackFormatter<>)) continue;
          var t = i.GetGenericArguments()[0];
          if (t.IsArray) continue; // blit arrays: QuantumUnsafeBlitResolver
          if (formatter.IsGenericTypeDefinition) t = t.GetGenericTypeDefinition();
          // ResourceType has two formatters; the one in namespace ...Formatters (EnumAndMemoryPackableFormatters.cs) is the one used
          if (lookup.ContainsKey(t) && formatter.Namespace != "MessagePack.Quantum.Extension.Formatters") continue;
          lookup[t] = s_formatterTypes.Count;
          s_formatterTypes.Add(formatter);
        }
      }
    }

    internal static object GetFormatter(Type t) {
      if (lookup.TryGetValue(t, out var key)) return Activator.CreateInstance(s_formatterTypes[key]);
      if (t.IsGenericType && lookup.TryGetValue(t.GetGenericTypeDefinition(), out key)) return Activator.CreateInstance(s_formatterTypes[key].MakeGenericType(t.GetGenericArguments()));
      return null;
    }
  }
}
