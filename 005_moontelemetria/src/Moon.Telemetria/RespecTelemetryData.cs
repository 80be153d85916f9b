/*
 * Per-attribute stat changes from a character respec, plus their total; Clear zeroes them so one
 * instance can be reused.
 */
#nullable disable
namespace Moon.Telemetria;

public class RespecTelemetryData : CharacterData
{
  public int DexterityChange;
  public int FaithChange;
  public int FocusChange;
  public int HealthChange;
  public int LoadChange;
  public int IntelligenceChange;
  public int StaminaChange;
  public int StrengthChange;
  public int TotalChange;

  public void Clear()
  {
    // The chained assignment sets all nine change fields, including TotalChange, to zero.
    this.DexterityChange = this.FaithChange = this.FocusChange = this.HealthChange = this.LoadChange = this.IntelligenceChange = this.StaminaChange = this.StrengthChange = this.TotalChange = 0;
  }
}
