namespace MessagePack.Quantum.Extension.Formatters.Quantum.AiControl
{
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ActionDebugParamsFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.ActionDebugParams>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.ActionDebugParams value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.ActionDebugParams Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ActionListContainerFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.ActionListContainer>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.ActionListContainer value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.ActionListContainer Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ActionListDebugParamsFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.ActionListDebugParams>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.ActionListDebugParams value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.ActionListDebugParams Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ActionSelectionFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.ActionSelection>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.ActionSelection value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.ActionSelection Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ActionSelectionGroupFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.ActionSelectionGroup>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.ActionSelectionGroup value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.ActionSelectionGroup Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default(global::Quantum.AiControl.ActionSelectionGroup);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ActionSelectionParamsFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.ActionSelectionParams>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.ActionSelectionParams value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.ActionSelectionParams Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ActionSelectionParams_CooldownSettingsFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.ActionSelectionParams.CooldownSettings>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.ActionSelectionParams.CooldownSettings value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.ActionSelectionParams.CooldownSettings Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class AffixActionListContainerFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.AffixActionListContainer>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.AffixActionListContainer value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.AffixActionListContainer Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class AffixActionSelectionFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.AffixActionSelection>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.AffixActionSelection value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.AffixActionSelection Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default(global::Quantum.AiControl.AffixActionSelection);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ComboParamsFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.ComboParams>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.ComboParams value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.ComboParams Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class ConditionDataFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.ConditionData>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.ConditionData value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.ConditionData Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default(global::Quantum.AiControl.ConditionData);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class CooldownEventDataFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.CooldownEventData>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.CooldownEventData value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.CooldownEventData Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default(global::Quantum.AiControl.CooldownEventData);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class CooldownOperationFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.CooldownOperation>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.CooldownOperation value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.CooldownOperation Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default(global::Quantum.AiControl.CooldownOperation);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class CoopCooldownMultiSetFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.CoopCooldownMultiSet>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.CoopCooldownMultiSet value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.CoopCooldownMultiSet Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default(global::Quantum.AiControl.CoopCooldownMultiSet);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class UnlockActionListContainerFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.UnlockActionListContainer>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.UnlockActionListContainer value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.UnlockActionListContainer Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class UnlockActionSelectionFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.UnlockActionSelection>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.UnlockActionSelection value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.UnlockActionSelection Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default(global::Quantum.AiControl.UnlockActionSelection);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class VariableCooldownFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.VariableCooldown>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.VariableCooldown value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.VariableCooldown Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default(global::Quantum.AiControl.VariableCooldown);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class WeightDataFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.AiControl.WeightData>
    {

        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.AiControl.WeightData value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.AiControl.WeightData Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default(global::Quantum.AiControl.WeightData);
        }
    }
}
