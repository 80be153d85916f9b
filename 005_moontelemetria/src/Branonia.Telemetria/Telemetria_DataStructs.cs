/*
 * Defines telemetry payload classes that hold data in public fields, built on BaseData, ErrorData
 * or CharacterData, with no logic beyond field storage and one reset method. Callers create an
 * instance with its empty constructor and assign its fields directly; nothing here validates,
 * bounds or fills in values. ErrorData is the shared base of ExceptionData and CrashData, so both
 * carry its message text, stack trace, session duration and count. EditorPerformanceTrackerData is
 * the only type with a Reset, so it alone can be cleared in place for reuse; any other instance
 * that is reused keeps whatever its fields last held.
 */
using Il2CppDummyDll;
using System.Runtime.CompilerServices;
using Moon.Telemetria;

namespace Branonia.Telemetria
{
[Token(Token = "0x2000033")]
public class EditorHeartbeatData : BaseData
{

	[Address(RVA = "0x5A46FD0", Offset = "0x5A463D0", VA = "0x185A46FD0")]
	[Token(Token = "0x60000EC")]
	public EditorHeartbeatData() { }

	[FieldOffset(Offset = "0x60")]
	[Token(Token = "0x40000D1")]
	public int MaxUsedMemory;

	[FieldOffset(Offset = "0x68")]
	[Token(Token = "0x40000D2")]
	public long UsedHeapSizeLong;

	[FieldOffset(Offset = "0x70")]
	[Token(Token = "0x40000D3")]
	public uint TempAllocatorSize;

	[FieldOffset(Offset = "0x78")]
	[Token(Token = "0x40000D4")]
	public long MonoHeapSizeLong;

	[FieldOffset(Offset = "0x80")]
	[Token(Token = "0x40000D5")]
	public long MonoUsedSizeLong;

	[FieldOffset(Offset = "0x88")]
	[Token(Token = "0x40000D6")]
	public long TotalAllocatedMemoryLong;

	[FieldOffset(Offset = "0x90")]
	[Token(Token = "0x40000D7")]
	public long TotalReservedMemoryLong;

	[FieldOffset(Offset = "0x98")]
	[Token(Token = "0x40000D8")]
	public long AllocatedMemoryForGraphicsDriver;

	[FieldOffset(Offset = "0xA0")]
	[Token(Token = "0x40000D9")]
	public long TotalUnusedReservedMemoryLong;

	[FieldOffset(Offset = "0xA8")]
	[Token(Token = "0x40000DA")]
	public float RealtimeSinceStartup;

	[FieldOffset(Offset = "0xAC")]
	[Token(Token = "0x40000DB")]
	public bool SmartSelectionIsEnabled;
}


[Token(Token = "0x2000034")]
public class EditorPerformanceTrackerData : BaseData
{

	[Address(RVA = "0x5A46FE0", Offset = "0x5A463E0", VA = "0x185A46FE0")]
	[Token(Token = "0x60000ED")]
	public EditorPerformanceTrackerData() { }

	[Address(RVA = "0x5A46FF0", Offset = "0x5A463F0", VA = "0x185A46FF0")]
	[Token(Token = "0x60000EE")]
	public void Reset()
	{
		Tracker = null;
		// The chained assignment runs right to left: PeakTime gets 0, then AverageTime gets
		// PeakTime's value, then Time gets AverageTime's. The int literal 0 becomes the double
		// 0.0, so all three end at exactly 0.0.
		Time = AverageTime = PeakTime = 0;
	}

	[FieldOffset(Offset = "0x60")]
	[Token(Token = "0x40000DC")]
	public string Tracker;

	[FieldOffset(Offset = "0x68")]
	[Token(Token = "0x40000DD")]
	public double Time;

	[FieldOffset(Offset = "0x70")]
	[Token(Token = "0x40000DE")]
	public double AverageTime;

	[FieldOffset(Offset = "0x78")]
	[Token(Token = "0x40000DF")]
	public double PeakTime;
}


[Token(Token = "0x2000035")]
public class EditorWindowData : BaseData
{

	[Address(RVA = "0x5A47050", Offset = "0x5A46450", VA = "0x185A47050")]
	[Token(Token = "0x60000EF")]
	public EditorWindowData() { }

	[FieldOffset(Offset = "0x60")]
	[Token(Token = "0x40000E0")]
	public string Title;
}


[Token(Token = "0x2000036")]
public class ExceptionData : ErrorData
{

	[Address(RVA = "0x5A47060", Offset = "0x5A46460", VA = "0x185A47060")]
	[Token(Token = "0x60000F0")]
	public ExceptionData() { }
}


[Token(Token = "0x2000037")]
public class ErrorData : BaseData
{

	[Address(RVA = "0x5A47080", Offset = "0x5A46480", VA = "0x185A47080")]
	[Token(Token = "0x60000F1")]
	public ErrorData() { }

	/// <summary>
	/// Text and StackTrace are both null until assigned, so consumers reading a freshly built
	/// instance must allow for null.
	/// </summary>
	[FieldOffset(Offset = "0x60")]
	[Token(Token = "0x40000E1")]
	public string Text;

	[FieldOffset(Offset = "0x68")]
	[Token(Token = "0x40000E2")]
	public string StackTrace;

	[FieldOffset(Offset = "0x70")]
	[Token(Token = "0x40000E3")]
	public float SessionDuration;

	/// <summary>
	/// Defaults to 0, and nothing in these classes increments it; whoever fills the object sets the
	/// total.
	/// </summary>
	[FieldOffset(Offset = "0x74")]
	[Token(Token = "0x40000E4")]
	public int Count;
}


[Token(Token = "0x2000038")]
public class CrashData : ErrorData
{

	[Address(RVA = "0x5A47090", Offset = "0x5A46490", VA = "0x185A47090")]
	[Token(Token = "0x60000F2")]
	public CrashData() { }

	/// <summary>
	/// PositionX, PositionY and PositionZ are independent floats and all start at 0, so an unset
	/// position cannot be told apart from a real one at the origin.
	/// </summary>
	[FieldOffset(Offset = "0x78")]
	[Token(Token = "0x40000E5")]
	public float PositionX;

	[FieldOffset(Offset = "0x7C")]
	[Token(Token = "0x40000E6")]
	public float PositionY;

	[FieldOffset(Offset = "0x80")]
	[Token(Token = "0x40000E7")]
	public float PositionZ;

	[FieldOffset(Offset = "0x84")]
	[Token(Token = "0x40000E8")]
	public float RealtimeSinceStartup;
}


[Token(Token = "0x2000039")]
public class WatchdogMoodData : BaseData
{

	[Address(RVA = "0x5A470B0", Offset = "0x5A464B0", VA = "0x185A470B0")]
	[Token(Token = "0x60000F3")]
	public WatchdogMoodData() { }

	[FieldOffset(Offset = "0x60")]
	[Token(Token = "0x40000E9")]
	public string ExceptionMessage;

	[FieldOffset(Offset = "0x68")]
	[Token(Token = "0x40000EA")]
	public string TopStackTrace;

	/// <summary>
	/// RecentCount and TotalCount are separate ints with no enforced relation, so nothing here
	/// stops RecentCount from exceeding TotalCount.
	/// </summary>
	[FieldOffset(Offset = "0x70")]
	[Token(Token = "0x40000EB")]
	public int RecentCount;

	[FieldOffset(Offset = "0x74")]
	[Token(Token = "0x40000EC")]
	public int TotalCount;
}


[Token(Token = "0x200003A")]
public class GameCloseData : BaseData
{

	[Address(RVA = "0x5A470C0", Offset = "0x5A464C0", VA = "0x185A470C0")]
	[Token(Token = "0x60000F4")]
	public GameCloseData() { }
}


[Token(Token = "0x200003B")]
public class GameLaunchData : BaseData
{

	[Address(RVA = "0x5A470D0", Offset = "0x5A464D0", VA = "0x185A470D0")]
	[Token(Token = "0x60000F5")]
	public GameLaunchData() { }

	[FieldOffset(Offset = "0x60")]
	[Token(Token = "0x40000ED")]
	public float TimeSinceStartup;
}


[Token(Token = "0x200003C")]
public class GenericSurveyTelemetryData : BaseData
{

	[Address(RVA = "0x5A470E0", Offset = "0x5A464E0", VA = "0x185A470E0")]
	[Token(Token = "0x60000F6")]
	public GenericSurveyTelemetryData() { }

	[FieldOffset(Offset = "0x60")]
	[Token(Token = "0x40000EE")]
	public string SurveyId;

	[FieldOffset(Offset = "0x68")]
	[Token(Token = "0x40000EF")]
	public string Question;

	/// <summary>
	/// Stored as an int, so an answer of 0 from a respondent looks the same as an unset field.
	/// </summary>
	[FieldOffset(Offset = "0x70")]
	[Token(Token = "0x40000F0")]
	public int Answer;
}


[Token(Token = "0x200003D")]
public class HeartbeatData : CharacterData
{

	[Address(RVA = "0x5A47100", Offset = "0x5A46500", VA = "0x185A47100")]
	[Token(Token = "0x60000F7")]
	public HeartbeatData() { }

	[FieldOffset(Offset = "0x110")]
	[Token(Token = "0x40000F1")]
	public float HeartbeatInterval;

	/// <summary>
	/// MinFPS, AvgFPS and MaxFPS are ints, so a fractional average has to be rounded or truncated
	/// by the caller before it is stored.
	/// </summary>
	[FieldOffset(Offset = "0x114")]
	[Token(Token = "0x40000F2")]
	public int MinFPS;

	[FieldOffset(Offset = "0x118")]
	[Token(Token = "0x40000F3")]
	public int AvgFPS;

	[FieldOffset(Offset = "0x11C")]
	[Token(Token = "0x40000F4")]
	public int MaxFPS;

	/// <summary>
	/// SimulatedFramesPredictedCount and SimulatedFramesVerifiedCount are separate counters.
	/// Nothing here ties their sum to PeriodFrameCount.
	/// </summary>
	[FieldOffset(Offset = "0x120")]
	[Token(Token = "0x40000F5")]
	public int SimulatedFramesPredictedCount;

	[FieldOffset(Offset = "0x124")]
	[Token(Token = "0x40000F6")]
	public int SimulatedFramesVerifiedCount;

	[FieldOffset(Offset = "0x128")]
	[Token(Token = "0x40000F7")]
	public float TotalSimulationTime;

	[FieldOffset(Offset = "0x12C")]
	[Token(Token = "0x40000F8")]
	public float MinFrameSimulationTime;

	[FieldOffset(Offset = "0x130")]
	[Token(Token = "0x40000F9")]
	public float MaxFrameSimulationTime;

	[FieldOffset(Offset = "0x134")]
	[Token(Token = "0x40000FA")]
	public float AverageFrameSimulationTime;

	[FieldOffset(Offset = "0x138")]
	[Token(Token = "0x40000FB")]
	public float MinPredictedFrameSimulationTime;

	[FieldOffset(Offset = "0x13C")]
	[Token(Token = "0x40000FC")]
	public float MaxPredictedFrameSimulationTime;

	[FieldOffset(Offset = "0x140")]
	[Token(Token = "0x40000FD")]
	public float AveragePredictedFrameSimulationTime;

	[FieldOffset(Offset = "0x144")]
	[Token(Token = "0x40000FE")]
	public float MinVerifiedFrameSimulationTime;

	[FieldOffset(Offset = "0x148")]
	[Token(Token = "0x40000FF")]
	public float MaxVerifiedFrameSimulationTime;

	[FieldOffset(Offset = "0x14C")]
	[Token(Token = "0x4000100")]
	public float AverageVerifiedFrameSimulationTime;

	[FieldOffset(Offset = "0x150")]
	[Token(Token = "0x4000101")]
	public float MinCPUTime;

	[FieldOffset(Offset = "0x154")]
	[Token(Token = "0x4000102")]
	public float MaxCPUTime;

	[FieldOffset(Offset = "0x158")]
	[Token(Token = "0x4000103")]
	public float AvgCPUTime;

	[FieldOffset(Offset = "0x15C")]
	[Token(Token = "0x4000104")]
	public float MinGPUTime;

	[FieldOffset(Offset = "0x160")]
	[Token(Token = "0x4000105")]
	public float MaxGPUTime;

	[FieldOffset(Offset = "0x164")]
	[Token(Token = "0x4000106")]
	public float AvgGPUTime;

	[FieldOffset(Offset = "0x168")]
	[Token(Token = "0x4000107")]
	public int PlayerCount;

	/// <summary>
	/// Declared as double even though the name says count. An int assigned here converts
	/// implicitly, and fractional values also fit. DrawCalls and SkinnedMeshes below are doubles
	/// for the same reason.
	/// </summary>
	[FieldOffset(Offset = "0x170")]
	[Token(Token = "0x4000108")]
	public double ActiveEmittersCount;

	[FieldOffset(Offset = "0x178")]
	[Token(Token = "0x4000109")]
	public double ActiveEmittersUpdateTime;

	[FieldOffset(Offset = "0x180")]
	[Token(Token = "0x400010A")]
	public string Chunk;

	[FieldOffset(Offset = "0x188")]
	[Token(Token = "0x400010B")]
	public string Bucket;

	[FieldOffset(Offset = "0x190")]
	[Token(Token = "0x400010C")]
	public int LoadedChunks;

	[FieldOffset(Offset = "0x194")]
	[Token(Token = "0x400010D")]
	public int PeriodFrameCount;

	/// <summary>
	/// The numeric suffixes in these FrameCount and FrameSpike fields are only part of the names.
	/// No threshold is applied in this class; each field is a plain int counter that the caller
	/// fills.
	/// </summary>
	[FieldOffset(Offset = "0x198")]
	[Token(Token = "0x400010E")]
	public int FrameCountSimulationOver12;

	[FieldOffset(Offset = "0x19C")]
	[Token(Token = "0x400010F")]
	public int FrameCountSimulationOver166;

	[FieldOffset(Offset = "0x1A0")]
	[Token(Token = "0x4000110")]
	public int FrameCountSimulationOver333;

	[FieldOffset(Offset = "0x1A4")]
	[Token(Token = "0x4000111")]
	public int FrameCountSimulationOver50;

	[FieldOffset(Offset = "0x1A8")]
	[Token(Token = "0x4000112")]
	public int FrameCountCPUOver12;

	[FieldOffset(Offset = "0x1AC")]
	[Token(Token = "0x4000113")]
	public int FrameCountCPUOver166;

	[FieldOffset(Offset = "0x1B0")]
	[Token(Token = "0x4000114")]
	public int FrameCountCPUOver333;

	[FieldOffset(Offset = "0x1B4")]
	[Token(Token = "0x4000115")]
	public int FrameCountCPUOver50;

	[FieldOffset(Offset = "0x1B8")]
	[Token(Token = "0x4000116")]
	public int FrameCountGPUOver12;

	[FieldOffset(Offset = "0x1BC")]
	[Token(Token = "0x4000117")]
	public int FrameCountGPUOver166;

	[FieldOffset(Offset = "0x1C0")]
	[Token(Token = "0x4000118")]
	public int FrameCountGPUOver333;

	[FieldOffset(Offset = "0x1C4")]
	[Token(Token = "0x4000119")]
	public int FrameCountGPUOver50;

	/// <summary>
	/// Total and Recent counts are stored side by side for exceptions, assertions and errors, with
	/// no enforced relation between the two.
	/// </summary>
	[FieldOffset(Offset = "0x1C8")]
	[Token(Token = "0x400011A")]
	public int ExceptionsTotalCount;

	[FieldOffset(Offset = "0x1CC")]
	[Token(Token = "0x400011B")]
	public int AssertionsTotalCount;

	[FieldOffset(Offset = "0x1D0")]
	[Token(Token = "0x400011C")]
	public int ErrorsTotalCount;

	[FieldOffset(Offset = "0x1D4")]
	[Token(Token = "0x400011D")]
	public int ExceptionsRecentCount;

	[FieldOffset(Offset = "0x1D8")]
	[Token(Token = "0x400011E")]
	public int AssertionsRecentCount;

	[FieldOffset(Offset = "0x1DC")]
	[Token(Token = "0x400011F")]
	public int ErrorsRecentCount;

	[FieldOffset(Offset = "0x1E0")]
	[Token(Token = "0x4000120")]
	public int WatchdogKicks;

	[FieldOffset(Offset = "0x1E4")]
	[Token(Token = "0x4000121")]
	public int CpuFrameSpike1Over12;

	[FieldOffset(Offset = "0x1E8")]
	[Token(Token = "0x4000122")]
	public int CpuFrameSpike1Over166;

	[FieldOffset(Offset = "0x1EC")]
	[Token(Token = "0x4000123")]
	public int CpuFrameSpike1Over333;

	[FieldOffset(Offset = "0x1F0")]
	[Token(Token = "0x4000124")]
	public int CpuFrameSpike1Over50;

	[FieldOffset(Offset = "0x1F4")]
	[Token(Token = "0x4000125")]
	public int CpuFrameSpike10Over12;

	[FieldOffset(Offset = "0x1F8")]
	[Token(Token = "0x4000126")]
	public int CpuFrameSpike10Over166;

	[FieldOffset(Offset = "0x1FC")]
	[Token(Token = "0x4000127")]
	public int CpuFrameSpike10Over333;

	[FieldOffset(Offset = "0x200")]
	[Token(Token = "0x4000128")]
	public int CpuFrameSpike10Over50;

	[FieldOffset(Offset = "0x204")]
	[Token(Token = "0x4000129")]
	public int GpuFrameSpike1Over12;

	[FieldOffset(Offset = "0x208")]
	[Token(Token = "0x400012A")]
	public int GpuFrameSpike1Over166;

	[FieldOffset(Offset = "0x20C")]
	[Token(Token = "0x400012B")]
	public int GpuFrameSpike1Over333;

	[FieldOffset(Offset = "0x210")]
	[Token(Token = "0x400012C")]
	public int GpuFrameSpike1Over50;

	[FieldOffset(Offset = "0x214")]
	[Token(Token = "0x400012D")]
	public int GpuFrameSpike10Over12;

	[FieldOffset(Offset = "0x218")]
	[Token(Token = "0x400012E")]
	public int GpuFrameSpike10Over166;

	[FieldOffset(Offset = "0x21C")]
	[Token(Token = "0x400012F")]
	public int GpuFrameSpike10Over333;

	[FieldOffset(Offset = "0x220")]
	[Token(Token = "0x4000130")]
	public int GpuFrameSpike10Over50;

	/// <summary>
	/// Same shape as WatchdogMoodData's four fields. The strings start null and the counts start at
	/// 0, so an empty period leaves both strings null.
	/// </summary>
	[FieldOffset(Offset = "0x228")]
	[Token(Token = "0x4000131")]
	public string MostCommonExceptionMessage;

	[FieldOffset(Offset = "0x230")]
	[Token(Token = "0x4000132")]
	public string MostCommonStackTrace;

	[FieldOffset(Offset = "0x238")]
	[Token(Token = "0x4000133")]
	public int MostCommonRecentCount;

	[FieldOffset(Offset = "0x23C")]
	[Token(Token = "0x4000134")]
	public int MostCommonTotalCount;

	[FieldOffset(Offset = "0x240")]
	[Token(Token = "0x4000135")]
	public double DrawCalls;

	[FieldOffset(Offset = "0x248")]
	[Token(Token = "0x4000136")]
	public double SkinnedMeshes;

	[FieldOffset(Offset = "0x250")]
	[Token(Token = "0x4000137")]
	public bool IsOnline;

	[FieldOffset(Offset = "0x258")]
	[Token(Token = "0x4000138")]
	public string Region;

	/// <summary>
	/// Separate from ErrorData.SessionDuration, because HeartbeatData does not derive from
	/// ErrorData.
	/// </summary>
	[FieldOffset(Offset = "0x260")]
	[Token(Token = "0x4000139")]
	public float SessionDuration;

	[FieldOffset(Offset = "0x264")]
	[Token(Token = "0x400013A")]
	public bool LevelOneSession;

	[FieldOffset(Offset = "0x268")]
	[Token(Token = "0x400013B")]
	public float ApplicationDuration;

	[FieldOffset(Offset = "0x26C")]
	[Token(Token = "0x400013C")]
	public int SessionCount;

	[FieldOffset(Offset = "0x270")]
	[Token(Token = "0x400013D")]
	public int Frame;

	[FieldOffset(Offset = "0x274")]
	[Token(Token = "0x400013E")]
	public int Offset;

	[FieldOffset(Offset = "0x278")]
	[Token(Token = "0x400013F")]
	public int Ping;

	[FieldOffset(Offset = "0x27C")]
	[Token(Token = "0x4000140")]
	public int Predicted;

	[FieldOffset(Offset = "0x280")]
	[Token(Token = "0x4000141")]
	public int Resimulated;

	[FieldOffset(Offset = "0x284")]
	[Token(Token = "0x4000142")]
	public int EventsCancelled;

	[FieldOffset(Offset = "0x288")]
	[Token(Token = "0x4000143")]
	public string InputStyle;

	/// <summary>
	/// These four fields refer to separate types. The empty constructor does not assign them, so
	/// each stays at its type's default until the caller sets it.
	/// </summary>
	[FieldOffset(Offset = "0x290")]
	[Token(Token = "0x4000144")]
	public Settings Settings;

	[FieldOffset(Offset = "0x298")]
	[Token(Token = "0x4000145")]
	public PerformanceStats PerfStats;

	[FieldOffset(Offset = "0x2A0")]
	[Token(Token = "0x4000146")]
	public QuantumMemoryStats QuantumMemoryStats;

	[FieldOffset(Offset = "0x2A8")]
	[Token(Token = "0x4000147")]
	public SystemInformation SysInfo;
}


[Token(Token = "0x2000041")]
public class HouseTelemetryData : BaseData
{

	[Address(RVA = "0x5A471B0", Offset = "0x5A465B0", VA = "0x185A471B0")]
	[Token(Token = "0x60000FB")]
	public HouseTelemetryData() { }
}

}
