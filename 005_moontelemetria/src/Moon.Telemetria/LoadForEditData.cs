/*
 * Records a batch asset load: Initialize sets the count and load type, then AddPath fills paths in
 * order.
 */
using Newtonsoft.Json;

#nullable disable
namespace Moon.Telemetria;

public class LoadForEditData : TimeMeasurementData
{
  public int Count;
  public string[] AssetPaths;
  public string LoadTypeName;
  public string Worlds;
  [JsonIgnore]
  private LoadType m_loadType;
  [JsonIgnore]
  private int m_currentAssetIdx;

  public LoadType LoadType
  {
    // Only the enum's name is stored, in the serialized LoadTypeName string.
    set => this.LoadTypeName = value.ToString();
  }

  public LoadForEditData()
  {
    // Starts with room for 1024 paths, so batches up to that size need no new array.
    this.AssetPaths = new string[1024];
    this.Name = nameof (LoadForEditData);
  }

  public void Initialize(int assetsCount, LoadType loadType)
  {
    this.Count = assetsCount;
    // The array only grows and never shrinks; slots past Count may keep paths from an earlier
    // batch.
    if (assetsCount > this.AssetPaths.Length)
      this.AssetPaths = new string[assetsCount];
    this.LoadType = this.m_loadType = loadType;
    // Restarts filling at slot zero for the new batch.
    this.m_currentAssetIdx = 0;
  }

  /// <summary>
  /// No bounds check: more calls than the array length throw IndexOutOfRangeException.
  /// </summary>
  public void AddPath(string path) => this.AssetPaths[this.m_currentAssetIdx++] = path;
}
