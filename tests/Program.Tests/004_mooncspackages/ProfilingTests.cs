/*
 * Checks profiling sample-source handles and the binary metadata header of performance reports.
 * The handle tests compare each static handle with its matching Index_ constant and with the
 * name-to-index map from SampleSource.AllSampleSources. The writer test replaces the ring buffer's
 * global write entry with a local unmanaged callback, so a written sample lands in static fields.
 * The metadata tests round-trip one sample record through a MemoryStream and then alter its
 * leading version word.
 */
#define ENABLE_DEV_TOOLS
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Moon.Profiling;
using Moon.Telemetry.Performance.Service.Reports;
using Moon.Telemetry.Performance.Service.Reports.IO;
using Xunit;
using Assert = Xunit.Assert;

namespace Program.Tests.MoonCommon
{
    public unsafe class ProfilingTests
    {
        [Fact]
        public void C14_SampleSourceHandles_IdsNamesOrder()
        {
            Assert.Equal(SampleSourceHandle.Index_UnloadSceneTimesliced, SampleSourceHandle.UnloadSceneTimesliced.Index);
            Assert.Equal(SampleSourceHandle.Index_PreCullPass, SampleSourceHandle.PreCullPass.Index);
            Assert.Equal(SampleSourceHandle.Index_BloodSpawnerUpdate, SampleSourceHandle.BloodSpawnerUpdate.Index);
            Assert.True(SampleSourceHandle.ApplyForces.Equals(SampleSourceHandle.ApplyForces));
            Assert.False(SampleSourceHandle.ApplyForces.Equals(SampleSourceHandle.MeshTrails));
            // ApplyForces must sort before MeshTrails, and a handle must equal itself but not a
            // different handle.
            Assert.True(SampleSourceHandle.ApplyForces.CompareTo(SampleSourceHandle.MeshTrails) < 0);

            // The map has ManagedCount entries keyed by source name, and its values are handle
            // indices, not positions in the map. The metric name below must map to TotalCount - 1,
            // the highest index.
            var sources = SampleSource.AllSampleSources();
            Assert.Equal(SampleSourceHandle.ManagedCount, sources.Count);
            Assert.Equal(SampleSourceHandle.Index_QtnFrame, sources["QtnFrame"]);
            Assert.Equal(SampleSourceHandle.TotalCount - 1, sources["Metric_Shuriken_EndUpdateAll"]);
        }

        [Fact]
        public void C14_Rules_EveryNamedHandleHasItsIndex()
        {
            // Every public static property is read as a handle, and the count 219 pins that set,
            // so adding or removing a handle means updating the number. Each property also needs a
            // public constant named "Index_" plus its name; without one, GetField returns null and
            // the test throws.
            var handles = typeof(SampleSourceHandle).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Select(p => (p.Name, Handle: (SampleSourceHandle)p.GetValue(null))).ToArray();
            Assert.Equal(219, handles.Length);
            foreach (var (name, handle) in handles)
                Assert.Equal((int)typeof(SampleSourceHandle).GetField("Index_" + name).GetRawConstantValue(), handle.Index);
        }

        /// <summary>
        /// These are static because an UnmanagedCallersOnly method cannot capture state; Write
        /// leaves its last arguments here.
        /// </summary>
        static ulong s_time, s_value;

        /// <summary>
        /// Takes the place of the ring buffer's write entry during the writer test: it counts the
        /// call on the ring and records what was written. UnmanagedCallersOnly lets its address be
        /// cast to an unmanaged function pointer.
        /// </summary>
        [UnmanagedCallersOnly]
        static void Write(Moon.Profiling.Impl.RingBuffer* ring, ulong time, ulong value)
        {
            ring->Count++;
            (s_time, s_value) = (time, value);
        }

        [Fact]
        public void C14_SampleSourceWriter_HandsConvertedValueToRingBuffer()
        {
            // The ring is a local struct, so its address can be taken with & without pinning.
            var ring = new Moon.Profiling.Impl.RingBuffer { Log2Capacity = 4 };
            // Write is a static field, so this assignment is global and stays set after the test.
            Moon.Profiling.Impl.RingBuffer.Write = (IntPtr)(delegate* unmanaged<Moon.Profiling.Impl.RingBuffer*, ulong, ulong, void>)&Write;
            // The pointer refers to this method's stack frame, which is why it is reset to null
            // before the method returns.
            SampleSource.QtnPositionX.RingBuffer = &ring;
            SampleSource.QtnPositionX.WriteSpecial(default, 1.5f);
            SampleSource.QtnPositionX.RingBuffer = null;
            Assert.Equal(1u, ring.Count);
            // WriteSpecial hands on the float's raw bit pattern, not a numeric conversion, so 1.5f
            // must arrive as its uint bits.
            Assert.Equal(BitConverter.SingleToUInt32Bits(1.5f), s_value);
        }

        /// <summary>
        /// Builds a fresh record on each call, so the tests compare two separate instances;
        /// Assert.Equal passes only if FileMetadata's equality compares field values.
        /// ulong.MaxValue exercises the full range of the last field.
        /// </summary>
        static FileMetadata Sample() => new FileMetadata
        {
            TimeOfTest = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc), PlatformName = "Linux", SvnRevision = 1234, BuildId = 56,
            TestType = PerfTestType.DynamicFlying, ProfilingConfig = ProfilingConfig.Default, TestCase = "Flythrough", SystemMemoryMb = 32768,
            GraphicsMemoryMb = 8192, GraphicsDevice = "GPU", GraphicsApi = "Vulkan", ProcessorName = "CPU", GameResolution = "1920x1080",
            Comment = "c", MachineId = "m", DeviceName = "d", DeviceSettingsJson = "{}", FinishedTest = true, MemoryAddressInHeap = ulong.MaxValue,
        };

        [Fact]
        public void C15_FileMetadata_WritesAndReadsBack()
        {
            var stream = new MemoryStream();
            Sample().WriteTo(new BinaryWriter(stream));
            // The stream must begin with a 32-bit version word of 10.
            Assert.Equal(10u, BitConverter.ToUInt32(stream.GetBuffer(), 0));
            stream.Position = 0;
            Assert.Equal(Sample(), FileMetadata.ReadFrom(new BinaryReader(stream)));
            // ReadFrom must consume exactly the bytes WriteTo produced, leaving none.
            Assert.Equal(stream.Length, stream.Position);
        }

        [Fact]
        public void C15_Rules_OtherVersionRefused()
        {
            var stream = new MemoryStream();
            Sample().WriteTo(new BinaryWriter(stream));
            // GetBuffer exposes the stream's own array. Byte 0 is the low byte of the
            // little-endian version word, so the version becomes 9 and must be refused.
            stream.GetBuffer()[0] = 9;
            stream.Position = 0;
            Assert.Throws<FormatException>(() => FileMetadata.ReadFrom(new BinaryReader(stream)));
        }
    }
}
