/*
 * Gathers the stats of one infinite dungeon run: floors, waves, kills, boon picks and rerolls,
 * rooms, death location, duration and rewards. One instance is meant to be reused across runs.
 * Reset puts every serialized field back to its empty value and empties the lists in place, so any
 * code holding those list references sees them cleared. RunIsActive is excluded from JSON and is
 * not touched by Reset.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

#nullable disable
namespace Moon.Telemetria;

public class InfiniteDungeonTelemetryData : CharacterData
{
  public bool Completed;
  public int Floors;
  public string Mode;
  public int KillCount;
  public int Waves;
  public List<string> PickedBoons = new List<string>();
  public List<string> SpecificBoonsRerolled = new List<string>();
  public List<string> MassBoonsRerolled = new List<string>();
  public List<string> UnpickedBoons = new List<string>();
  public int SpecificBoonRerollCount;
  public int MassBoonRerollCount;
  public string DeathChunk;
  public string DeathBucket;
  public float RunDurationInSeconds;
  public int TotalExperiencePoints;
  public int CurrencyAwarded;
  public List<string> RoomsCompleted = new List<string>();
  public List<string> RoomsEntered = new List<string>();
  /// <summary>
  /// JsonIgnore keeps this flag out of the serialized payload.
  /// </summary>
  [JsonIgnore]
  public bool RunIsActive;

  public InfiniteDungeonTelemetryData()
  {
    // The list fields are already built by their initializers before this body runs, so the Clear
    // calls in Reset cannot hit null.
    this.Reset();
  }

  public void Reset()
  {
    this.Completed = false;
    this.Floors = 0;
    this.Mode = null;
    this.KillCount = 0;
    this.Waves = 0;
    // Clearing keeps the same list objects rather than allocating new ones.
    this.PickedBoons.Clear();
    this.SpecificBoonsRerolled.Clear();
    this.MassBoonsRerolled.Clear();
    this.UnpickedBoons.Clear();
    this.SpecificBoonRerollCount = 0;
    this.MassBoonRerollCount = 0;
    this.DeathChunk = null;
    this.DeathBucket = null;
    this.RunDurationInSeconds = 0.0f;
    this.TotalExperiencePoints = 0;
    this.CurrencyAwarded = 0;
    this.RoomsCompleted.Clear();
    this.RoomsEntered.Clear();
  }
}
