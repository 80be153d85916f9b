/*
 * Reports a localization lookup failure by message id and language.
 */
#nullable disable
namespace Moon.Telemetria;

public class LocalizationErrorData : BaseData
{
  public string MessageId;
  public string Language;
}
