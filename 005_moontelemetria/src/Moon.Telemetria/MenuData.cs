/*
 * Records which menu screen the event relates to.
 */
#nullable disable
namespace Moon.Telemetria;

public class MenuData : BaseData
{
  public string Screen;
}
