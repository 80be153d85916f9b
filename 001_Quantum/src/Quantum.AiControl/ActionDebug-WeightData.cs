// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum.AiControl
{
    /// <summary>
    /// None of these classes declares a member, so each has only the implicit public parameterless
    /// constructor. Two instances compare equal only when they are the same object.
    /// </summary>
    public class ActionDebugParams { }
    public class ActionListContainer { }
    public class ActionListDebugParams { }
    public class ActionSelection { }
    public class ActionSelectionGroup { }
    public class ActionSelectionParams
    {
        /// <summary>
        /// CooldownSettings is nested, so other code must name it
        /// ActionSelectionParams.CooldownSettings. Nesting does not tie an instance to any outer
        /// ActionSelectionParams object.
        /// </summary>
        public class CooldownSettings { }
    }
    public class AffixActionListContainer { }
    public class AffixActionSelection { }
    public class ComboParams { }
    public class ConditionData { }
    public class CooldownEventData { }
    public class CooldownOperation { }
    public class CoopCooldownMultiSet { }
    public class UnlockActionListContainer { }
    public class UnlockActionSelection { }
    public class VariableCooldown { }
    public class WeightData { }
}
