/*
 * Summary form of loot telemetry, sharing every field of LootData.
 */
using System;

#nullable disable
namespace Moon.Telemetria;

[Serializable]
public class LootSummaryData : LootData
{
}
