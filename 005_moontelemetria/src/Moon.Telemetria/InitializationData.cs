/*
 * Sums named startup timings: Add records each step's time under its identifier and adds it to the
 * running Total, which Time mirrors.
 */
using System.Collections.Generic;

#nullable disable
namespace Moon.Telemetria;

public class InitializationData : BaseData
{
  public long Time;
  public long Total;
  public Dictionary<string, long> Timing;

  public InitializationData()
  {
    this.Reset();
  }

  public void Add(string identifier, long time)
  {
    // Time and Total both take the new sum; with Add("a",5) then Add("b",3), both end at 8.
    this.Time = this.Total += time;
    // A repeated identifier overwrites its entry, but Total still counts both calls: Add("a",5),
    // Add("a",3) leaves Total 8 and Timing["a"] 3.
    this.Timing[identifier] = time;
  }

  public void Reset()
  {
    this.Time = this.Total = 0L;
    // A new dictionary replaces the old one, so a reference taken earlier keeps its entries.
    this.Timing = new Dictionary<string, long>();
  }

  public override string ToString()
  {
    return string.Format("Total:{0} ", this.Total) + this.Timing.ToDebugString();
  }
}
