/*
 * A single damage event between the hero and an enemy, holding both sides' actions and action
 * times, the damage, its direction, both sides' pools and the combat time, plus a link to a combat
 * report.
 */
namespace Moon.Telemetria
{
    public class DamageData : BaseData
    {
        public DamageData()
        {
        }

        /// <summary>
        /// Clear uses chained assignments to reset all of this class's own fields, so one instance
        /// can be refilled for each hit. It drops the CombatReport reference without resetting that
        /// report and leaves the inherited BaseData fields unchanged.
        /// </summary>
        public void Clear()
        {
            HeroWeapon = HeroAction = Enemy = EnemyAction = PayloadType = null;
            HeroActionTime = EnemyActionTime = Damage = HP = EP = SP = EnemyHP = EnemyEP = EnemySP = CombatTime = 0.0f;
            // Maximum pools are ints while current pools are floats, so they are zeroed in a
            // separate chain.
            MaxHP = MaxEP = MaxSP = EnemyMaxHP = EnemyMaxEP = EnemyMaxSP = 0;
            Incoming = false;
            CombatReport = null;
        }

        public string HeroWeapon;

        public string HeroAction;

        public float HeroActionTime;

        public string Enemy;

        public string EnemyAction;

        public float EnemyActionTime;

        public float Damage;

        public bool Incoming;

        public string PayloadType;

        public int MaxHP;

        public float HP;

        public int MaxEP;

        public float EP;

        public int MaxSP;

        public float SP;

        public int EnemyMaxHP;

        public float EnemyHP;

        public int EnemyMaxEP;

        public float EnemyEP;

        public int EnemyMaxSP;

        public float EnemySP;

        public float CombatTime;

        public CombatReportData CombatReport;
    }
}
