/*
 * Abstract base that adds X, Y, Z coordinates to world-state telemetry.
 */
using System;

#nullable disable
namespace Moon.Telemetria;

[Serializable]
public abstract class PositionData : WorldStateData
{
  public float X;
  public float Y;
  public float Z;
}
