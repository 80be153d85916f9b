/*
 * Survey answer for one chamber: its name, variations, seed and four integer ratings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Moon.Telemetria
{
    public class CrucibleChamberSurveyTelemetryData : BaseData
    {
        public CrucibleChamberSurveyTelemetryData()
        {
        }

        public string CrucibleChamberName;

        /// <summary>
        /// The constructor does not create this list, so it stays null until the caller assigns
        /// one.
        /// </summary>
        public List<string> Variations;

        public int Seed;

        public int ArtRating;

        public int LevelDesignRating;

        public int EnemiesRating;

        public int BalanceRating;
    }
}
