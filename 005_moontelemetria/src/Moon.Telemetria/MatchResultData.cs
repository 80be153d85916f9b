/*
 * Match outcome: whether it was won and how many players took part.
 */
#nullable disable
namespace Moon.Telemetria;

public class MatchResultData : BaseData
{
  public bool Win;
  public int PlayerCount;
}
