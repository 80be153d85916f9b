/*
 * Number of times a named rune occurs, as summary telemetry.
 */
#nullable disable
namespace Moon.Telemetria;

public class RuneSummaryData : BaseData
{
  public string RuneName;
  public int Count;
}
