/*
 * Times how long a named scene takes; SetDuration fills Duration through IDurationMeasurement, and
 * ToString puts scene fields before the base text.
 */
namespace Moon.Telemetria;

public class SceneTimingData : BaseData, IDurationMeasurement
{
  public string SceneName;
  public float Duration;

  public SceneTimingData()
  {
  }

  public void SetDuration(float d) => this.Duration = d;

  public override string ToString()
  {
    return string.Format("SceneName:{0} Duration:{1} ", this.SceneName, this.Duration) + base.ToString();
  }
}
