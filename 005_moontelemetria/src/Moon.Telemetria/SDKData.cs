/*
 * Describes one outgoing SDK HTTP request: target URL parts, method, status, response time in
 * milliseconds and source.
 */
#nullable disable
namespace Moon.Telemetria;

public class SDKData : BaseData
{
  public string Host;
  public string Path;
  public int Port;
  public string Query;
  public long ResponseTimeMs;
  public string Scheme;
  public string Source;
  public int Status;
  public string Method;
}
