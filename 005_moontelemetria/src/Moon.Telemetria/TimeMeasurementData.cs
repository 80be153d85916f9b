/*
 * A BaseData payload that adds one Name string field.
 */
#nullable disable
namespace Moon.Telemetria;

public class TimeMeasurementData : BaseData
{
  public string Name;
}
