using System;

namespace Moon.Telemetry.Performance.Service.Reports.IO
{
    /// <summary>
    /// Describes the bit-encoding of binary metric data
    /// </summary>
    public enum MetricDataType : byte
    {
        /// <summary>
        /// Implicit values run from Marker = 0 to Vec3 = 13, one byte each; reordering changes the
        /// stored byte.
        /// </summary>
        Marker,
        SByte,
        Byte,
        Int16,
        UInt16,
        Int32,
        UInt32,
        Int64,
        UInt64,
        Float,
        Double,
        StringUTF8,
        Vec2,
        Vec3,
    }
}
