using System.Collections.Generic;

#nullable disable
namespace Moon.Telemetria;

// The sender: payloads handed to it wait in Pending until the game's indexers send them to their destinations.
public class Telemetria
{
  /// <summary>
  /// Enqueue keeps the reference, not a copy, so a payload changed after Send changes what waits
  /// here.
  /// </summary>
  public readonly Queue<BaseData> Pending = new Queue<BaseData>();

  public void Send(BaseData data) => this.Pending.Enqueue(data);
}

public static class TelemetriaExtensions
{
  /// <summary>
  /// Items are joined with single spaces using each item's own ToString.
  /// </summary>
  public static string ToDebugString<T>(this IEnumerable<T> items) => string.Join(" ", items);
}
