/*
 * Character creation telemetry record with only the fields it inherits from BaseData.
 */
namespace Moon.Telemetria
{
    public class CharacterCreateData : BaseData
    {
        public CharacterCreateData()
        {
        }
    }
}
