/*
 * Server error telemetry that also carries the exception stack trace.
 */
#nullable disable
namespace Moon.Telemetria;

public class ServerExceptionData : ServerErrorData
{
  public string StackTrace;
}
