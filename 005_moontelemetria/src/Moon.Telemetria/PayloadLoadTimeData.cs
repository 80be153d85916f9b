/*
 * Load duration of a payload, identified by guid, name and numeric type.
 */
#nullable disable
namespace Moon.Telemetria;

public class PayloadLoadTimeData : BaseData
{
  public string Guid;
  public string Name;
  public float Duration;
  public int PayloadType;
}
