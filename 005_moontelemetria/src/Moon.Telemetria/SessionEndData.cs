/*
 * End-of-session summary: start time, duration, death count and cheat flag.
 */
using System;

#nullable disable
namespace Moon.Telemetria;

public class SessionEndData : BaseData
{
  public DateTime StartTime;
  public float SessionDuration;
  public int Deaths;
  public bool CheatUsed;
}
