/*
 * Describes an item gained as world-state telemetry: item, count, rarity, filter type and source.
 */
using System;

#nullable disable
namespace Moon.Telemetria;

[Serializable]
public class LootData : WorldStateData
{
  public string Item;
  public int Count;
  public string Rarity;
  public string FilterType;
  public string Source;
}
