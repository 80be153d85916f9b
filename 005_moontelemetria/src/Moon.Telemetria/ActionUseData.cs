/*
 * Records how many times a named action was used and whether it happened in combat, with a
 * reference to a combat report.
 */
using Newtonsoft.Json;

namespace Moon.Telemetria
{
    public class ActionUseData : BaseData
    {
        public ActionUseData()
        {
        }

        public string ActionName;

        public int Count;

        public bool InCombat;

        public CombatReportData CombatReport;
    }
}
