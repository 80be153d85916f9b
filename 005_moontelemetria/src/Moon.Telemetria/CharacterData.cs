/*
 * Character snapshot for telemetry, layered on PositionData: equipped item per slot, level,
 * gender, name, resource pools, attributes, load, weight class, playtime and gold.
 */
namespace Moon.Telemetria
{
    public class CharacterData : PositionData
    {
        public CharacterData()
        {
        }

        public string RightHand;

        public string LeftHand;

        public string Helmet;

        public string Body;

        public string Gloves;

        public string Pants;

        public string Gender;

        public string Name;

        public int Level;

        /// <summary>
        /// Maximum pools are floats here, whereas DamageData stores its own maximum pools as ints.
        /// </summary>
        public float MaxHP;

        public float MaxEP;

        public float MaxSP;

        public float HP;

        public float EP;

        public float SP;

        public int Dexterity;

        public int Faith;

        public int Focus;

        public int Health;

        public int Load;

        public int Intelligence;

        public int Stamina;

        public int Strength;

        public float EquippedWeight;

        public float EquipmentLoad;

        public string WeightClass;

        public float Playtime;

        public int Gold;
    }
}
