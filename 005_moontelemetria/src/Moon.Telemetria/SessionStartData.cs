/*
 * Session start state: start time, online realm/session flags and ownership.
 */
using System;

#nullable disable
namespace Moon.Telemetria;

public class SessionStartData : BaseData
{
  public DateTime StartTime;
  public bool OnlineRealm;
  public bool OnlineSession;
  public bool IsRealmOwner;
}
