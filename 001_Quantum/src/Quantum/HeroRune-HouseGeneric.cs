// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    public class HeroRuneSlot { }
    public class HeroRuneTable { }
    public class HeroSpecialsData { }
    public class HeroTurnData { }
    public class HighAndDryQuestDirector { }
    public class HighAndDryQuestDirectorStrategyData { }
    public class HitReactionData { }
    public class HouseBedData { }
    /// <summary>
    /// HouseChestEcsPersistentData is nested and has no members, so it is reached as
    /// HouseChestData.HouseChestEcsPersistentData.
    /// </summary>
    public class HouseChestData
    {
        public class HouseChestEcsPersistentData { }
    }
    public class HouseChestStaticInstanceData { }
    public class HouseCraftingTableActionData { }
    public class HouseCraftingTableData { }
    public class HouseCraftingTableStaticInstanceData { }
    public class HouseData { }
    public class HouseEntranceData { }
    public class HouseEntranceStaticInstanceData { }
    public class HouseGenericItemData { }
}
