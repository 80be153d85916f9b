/*
 * Holds display, quality and language settings as plain public fields without logic.
 */
namespace Moon.Telemetria
{
    public class Settings
    {
        public string Resolution;
        public float RenderScale;
        public string QualityPreset;
        public int FrameRateCap;
        public bool DRSEnabled;
        public string Language;
    }
}
