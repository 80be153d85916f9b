/*
 * A serializable BaseData payload that adds one Enemy string field.
 */
using System;

#nullable disable
namespace Moon.Telemetria;

[Serializable]
public class WorldStateData : BaseData
{
  public string Enemy;
}
