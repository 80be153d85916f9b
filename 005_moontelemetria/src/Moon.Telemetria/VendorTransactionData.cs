/*
 * Vendor purchase telemetry: loot fields plus the cost and its type.
 */
using System;

#nullable disable
namespace Moon.Telemetria;

[Serializable]
public class VendorTransactionData : LootData
{
  public string CostType;
  public int Cost;
}
