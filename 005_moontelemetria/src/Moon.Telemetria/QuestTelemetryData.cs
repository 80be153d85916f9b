/*
 * Quest event telemetry carrying the quest name and completion flag.
 */
using System;

#nullable disable
namespace Moon.Telemetria;

[Serializable]
public class QuestTelemetryData : WorldStateData
{
  public string Name;
  public bool Completed;
}
