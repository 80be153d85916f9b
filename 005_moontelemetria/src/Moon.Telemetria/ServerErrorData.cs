/*
 * Server error message with how many times it occurred.
 */
#nullable disable
namespace Moon.Telemetria;

public class ServerErrorData : BaseData
{
  public string Text;
  public int Count;
}
