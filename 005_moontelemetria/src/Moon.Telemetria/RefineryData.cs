/*
 * Refinery telemetry, reusing every loot field without adding any.
 */
using System;

#nullable disable
namespace Moon.Telemetria;

[Serializable]
public class RefineryData : LootData
{
}
