/*
 * Marker telemetry type for progression events, with no fields of its own.
 */
using System;

#nullable disable
namespace Moon.Telemetria;

[Serializable]
public class ProgressionData : BaseData
{
}
