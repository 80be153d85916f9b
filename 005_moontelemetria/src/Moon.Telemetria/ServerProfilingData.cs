/*
 * Averages and extremes of server simulation and per-frame update times over a sampled set of
 * frames.
 */
#nullable disable
namespace Moon.Telemetria;

public class ServerProfilingData : BaseData
{
  public int AverageSimulationCount;
  public int AverageSimulatedChunkCount;
  public float AverageUpdateTimePerFrame;
  public double MinUpdateTimePerFrame;
  public double MaxUpdateTimePerFrame;
  public float SimulatedFrameCount;
}
