/*
 * Records a dialogue line's text and language, whether it was skipped, and its timer and duration.
 */
using Newtonsoft.Json;

namespace Moon.Telemetria
{
    public class DialogueData : BaseData
    {
        public DialogueData()
        {
        }

        public string Text;

        public bool Skipped;

        public float Timer;

        public float Duration;

        public string Language;
    }
}
