/*
 * Checks the telemetry payload classes built on BaseData. Every concrete one must be creatable and
 * serializable by Newtonsoft.Json, accumulating payloads must total their entries, and Reset or
 * Clear must return fields to defaults. It also covers which members JSON leaves out,
 * LoadForEditData's path list across repeated Initialize calls, and how Final follows the
 * Destination bits.
 */
using System;
using System.Linq;
using Moon.Telemetria;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Program.Tests.Telemetria
{
    public class TelemetriaTests
    {
        [Fact] // T1
        public void EveryPayloadClassBuilds()
        {
            // Finds every non-abstract BaseData subclass in the assembly. Each one needs a public
            // parameterless constructor for Activator.CreateInstance, at least 56 must exist, and
            // one must sit in Branonia.Telemetria.
            System.Type[] payloads = typeof(BaseData).Assembly.GetTypes()
                .Where(t => typeof(BaseData).IsAssignableFrom(t) && !t.IsAbstract).ToArray();
            Assert.True(payloads.Length >= 56);
            Assert.Contains(payloads, t => t.Namespace == "Branonia.Telemetria");
            foreach (System.Type t in payloads)
                Assert.NotNull(JsonConvert.SerializeObject(Activator.CreateInstance(t)));
        }

        [Fact] // T2
        public void AccumulateAndReset()
        {
            var init = new InitializationData();
            init.Add("load", 5);
            init.Add("net", 7);
            // Each Add adds to Total (5 + 7 = 12), Time reports the same sum, and ToString lists
            // entries in the order added.
            Assert.Equal(12, init.Total);
            Assert.Equal(12, init.Time);
            Assert.Equal("Total:12 [load, 5] [net, 7]", init.ToString());
            init.Reset();
            Assert.Empty(init.Timing);

            var combat = new CombatReportData { Enemy = "Wolf", EnemiesKilled = 3 };
            combat.Actions["slash"] = 2;
            // Reset also empties the Actions dictionary, not just the scalar fields.
            combat.Reset();
            Assert.Null(combat.Enemy);
            Assert.Equal(0, combat.EnemiesKilled);
            Assert.Empty(combat.Actions);

            var damage = new DamageData { Enemy = "Wolf", Damage = 4, Incoming = true, MaxHP = 9 };
            damage.Clear();
            Assert.Null(damage.Enemy);
            Assert.Equal(0, damage.Damage);
            Assert.False(damage.Incoming);
            Assert.Equal(0, damage.MaxHP);

            var tracker = new Branonia.Telemetria.EditorPerformanceTrackerData { Tracker = "Inspector", Time = 3, AverageTime = 2, PeakTime = 5 };
            tracker.Reset();
            Assert.Null(tracker.Tracker);
            Assert.Equal((0d, 0d, 0d), (tracker.Time, tracker.AverageTime, tracker.PeakTime));
        }

        [Fact]
        public void LoadForEditInitializeNamesTheLoadTypeAndRestartsPaths()
        {
            var load = new LoadForEditData();
            Assert.Equal("LoadForEditData", load.Name);
            // A second Initialize restarts the path list, so "b" lands at index 0 and LoadTypeName
            // follows the latest load type.
            load.Initialize(2, LoadType.Layer);
            load.AddPath("a");
            load.Initialize(1, LoadType.Chunk);
            load.AddPath("b");
            Assert.Equal("Chunk", load.LoadTypeName);
            Assert.Equal("b", load.AssetPaths[0]);

            // a load of more assets than the first buffer holds keeps every path
            load.Initialize(1500, LoadType.Layer);
            for (int i = 0; i < 1500; i++)
                load.AddPath("p" + i);
            Assert.Equal("p1499", load.AssetPaths[1499]);
        }

        [Fact] // T3
        public void PayloadsSerializeAsMarked()
        {
            var dungeon = new InfiniteDungeonTelemetryData { RunIsActive = true, Floors = 3, Enemy = "Boss", Destination = TelemetryDestination.Elastic };
            JObject json = JObject.Parse(JsonConvert.SerializeObject(dungeon));
            // RunIsActive and Destination are left out of the JSON. As a result, RunIsActive comes
            // back false after deserialization while Enemy round-trips.
            Assert.Null(json["RunIsActive"]);
            Assert.Null(json["Destination"]);
            Assert.Equal(3, (int)json["Floors"]);
            var back = JsonConvert.DeserializeObject<InfiniteDungeonTelemetryData>(json.ToString());
            Assert.Equal("Boss", back.Enemy);
            Assert.False(back.RunIsActive);
        }

        [Fact] // T4
        public void FinalFollowsTheDestinationFlags()
        {
            // Final is true when the Final bit is among the flags and false for a combination
            // without it.
            Assert.True(new SDKData { Destination = TelemetryDestination.Elastic | TelemetryDestination.Final }.Final);
            Assert.False(new SDKData { Destination = TelemetryDestination.Elastic | TelemetryDestination.Amplitude }.Final);
            // This pins GenericSurvey's numeric value at 65, so reordering the enum fails here.
            Assert.Equal(65, (int)Moon.Telemetria.Type.GenericSurvey);
        }
    }
}
