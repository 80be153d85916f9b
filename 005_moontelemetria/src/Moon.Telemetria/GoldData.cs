/*
 * Gold amount and its source, recorded as world-state telemetry.
 */
using System;

#nullable disable
namespace Moon.Telemetria;

[Serializable]
public class GoldData : WorldStateData
{
  public int Amount;
  public string Source;
}
