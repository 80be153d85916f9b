/*
 * Server room snapshot: app id, server id and the list of players.
 */
using System.Collections.Generic;

#nullable disable
namespace Moon.Telemetria;

public class ServerRoomData : BaseData
{
  public string AppId;
  public string ServerId;
  public List<PlayerData> Players;
}
