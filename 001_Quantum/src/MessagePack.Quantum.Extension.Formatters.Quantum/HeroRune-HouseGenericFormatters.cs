using MessagePack;
using MessagePack.Formatters;
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168

namespace MessagePack.Quantum.Extension.Formatters.Quantum {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HeroRuneSlotFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HeroRuneSlot> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HeroRuneSlot value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HeroRuneSlot Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HeroRuneSlot);
        }
        
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HeroRuneTableFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HeroRuneTable> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HeroRuneTable value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HeroRuneTable Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HeroRuneTable);
        }
        
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HeroSpecialsDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HeroSpecialsData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HeroSpecialsData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HeroSpecialsData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HeroSpecialsData);
        }
        
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HeroTurnDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HeroTurnData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HeroTurnData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HeroTurnData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HeroTurnData);
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HighAndDryQuestDirectorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HighAndDryQuestDirector> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HighAndDryQuestDirector value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HighAndDryQuestDirector Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HighAndDryQuestDirector);
        }
        
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HighAndDryQuestDirectorStrategyDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HighAndDryQuestDirectorStrategyData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HighAndDryQuestDirectorStrategyData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HighAndDryQuestDirectorStrategyData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HighAndDryQuestDirectorStrategyData);
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HitReactionDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HitReactionData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HitReactionData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HitReactionData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HitReactionData);
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HouseBedDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HouseBedData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HouseBedData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HouseBedData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HouseBedData);
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HouseChestDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HouseChestData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HouseChestData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HouseChestData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HouseChestData);
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HouseChestData_HouseChestEcsPersistentDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HouseChestData.HouseChestEcsPersistentData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HouseChestData.HouseChestEcsPersistentData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HouseChestData.HouseChestEcsPersistentData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HouseChestData.HouseChestEcsPersistentData);
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HouseChestStaticInstanceDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HouseChestStaticInstanceData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HouseChestStaticInstanceData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HouseChestStaticInstanceData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HouseChestStaticInstanceData);
        }
        
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HouseCraftingTableActionDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HouseCraftingTableActionData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HouseCraftingTableActionData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HouseCraftingTableActionData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HouseCraftingTableActionData);
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HouseCraftingTableDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HouseCraftingTableData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HouseCraftingTableData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HouseCraftingTableData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HouseCraftingTableData);
        }
        
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HouseCraftingTableStaticInstanceDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HouseCraftingTableStaticInstanceData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HouseCraftingTableStaticInstanceData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HouseCraftingTableStaticInstanceData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HouseCraftingTableStaticInstanceData);
        }
        
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HouseDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HouseData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HouseData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HouseData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HouseData);
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HouseEntranceDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HouseEntranceData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HouseEntranceData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HouseEntranceData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HouseEntranceData);
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HouseEntranceStaticInstanceDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HouseEntranceStaticInstanceData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HouseEntranceStaticInstanceData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HouseEntranceStaticInstanceData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HouseEntranceStaticInstanceData);
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class HouseGenericItemDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.HouseGenericItemData> {

        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.HouseGenericItemData value, global::MessagePack.IFormatterResolver formatterResolver) {
            return default(int);
        }
        
        public global::Quantum.HouseGenericItemData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            readSize = 0;
            return default(global::Quantum.HouseGenericItemData);
        }
        
    }
}
