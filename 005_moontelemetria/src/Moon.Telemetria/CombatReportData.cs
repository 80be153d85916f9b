/*
 * Collects one combat encounter's totals on top of a CharacterData snapshot: duration, kills,
 * death, incoming and outgoing damage, enemy names, lock changes, attack and block counts, and
 * per-action counts. Reset zeros these encounter fields but leaves inherited character values such
 * as Level, HP and Gold untouched.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Moon.Telemetria
{
    public class CombatReportData : CharacterData
    {
        public CombatReportData()
        {
            // Actions is created here so that Reset can call Clear on it directly; if Actions is
            // set to null, Reset throws.
            Actions = new Dictionary<string, int>();
        }

        /// <summary>
        /// Reset clears the same dictionary in place rather than replacing it, so any other holder
        /// of Actions sees it empty afterward.
        /// </summary>
        public void Reset()
        {
            Enemy = null;
            Duration = 0.0f;
            EnemiesKilled = 0;
            PlayerDied = false;
            TotalIncomingDamage = 0.0f;
            TotalOutgoingDamage = 0.0f;
            SessionDuration = 0.0f;
            LevelOneSession = false;
            Actions.Clear();
            NormalAttacks = 0;
            SpecialAttacks = 0;
            Blocks = 0;
            EnemyCount = 0;
            PrimaryEnemy = null;
            SecondaryEnemy = null;
            TertiaryEnemy = null;
            SoftLockChanges = 0;
            HardLockChanges = 0;
            Chunk = null;
            Bucket = null;
        }

        public float Duration;

        public int EnemiesKilled;

        public bool PlayerDied;

        public float TotalIncomingDamage;

        public float TotalOutgoingDamage;

        public float SessionDuration;

        public bool LevelOneSession;

        public int EnemyCount;

        public string PrimaryEnemy;

        public string SecondaryEnemy;

        public string TertiaryEnemy;

        public int SoftLockChanges;

        public int HardLockChanges;

        /// <summary>
        /// Maps an action name to its use count; keys are unique, so counting another use means
        /// updating the existing entry.
        /// </summary>
        public Dictionary<string, int> Actions;

        public int NormalAttacks;

        public int SpecialAttacks;

        public int Blocks;

        public string Chunk;

        public string Bucket;
    }
}
