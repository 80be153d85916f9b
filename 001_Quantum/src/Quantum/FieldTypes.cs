// The game's own data types that these formatters name: only the members the formatters use.

namespace Quantum
{
    public class CellAsset { }
    public class LocalizationString { }
    public class PlagueQuestDataController
    {
        public enum PlagueState { }
    }
    public class PlayerQuickStep
    {
        public class StepOutput { }
    }
    /// <summary>
    /// Both require an unmanaged T, so no reference type can be used as T.
    /// </summary>
    public struct CurveKeyValuePair<T> where T : unmanaged { }
    public struct SerializedNullable<T> where T : unmanaged { }
}
