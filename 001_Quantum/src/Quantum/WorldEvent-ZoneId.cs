// The game's own data types that these formatters name: only the members the formatters use.
using Photon.Deterministic;

namespace Quantum
{
    /// <summary>
    /// These asset classes derive from AssetObject and add no members, so they differ from
    /// AssetObject only by type.
    /// </summary>
    public class AudioDistortionAsset : AssetObject { }
    public class AudioEchoAsset : AssetObject { }
    public class AudioFilterAsset : AssetObject { }
    public class AudioResonatorAsset : AssetObject { }
    public class AudioReverbPresetAsset : AssetObject { }
    public class AudioSnapshotAsset : AssetObject { }
    public class BoonAsset : AssetObject { }
    public class CurseAsset : AssetObject { }
    public class DialogueSequenceNetId { }
    public class DialogueTimelineAudioActorRole { }
    public class EnemyDropPoolAsset : AssetObject { }
    public class HeroTimelineAsset : AssetObject { }
    public class HeroType { }
    public class LevelAsset : AssetObject { }
    public class MapAssetRef : AssetObject { }
    public class PersistentBuildingId { }
    public class PrototypeAsset : AssetObject { }
    public class WeaponAsset : AssetObject { }
    public class WorldEvent { }
    public class WorldEventBoonAvailabilityCondition : WorldEventCondition { }
    public class WorldEventCinematicAsset : AssetObject { }
    public class WorldEventCinematicTrigger : WorldEventCondition { }
    /// <summary>
    /// The class has its own ShouldBeTrue, and the container struct in data has another. The two
    /// are separate flags, and setting one does not change the other.
    /// </summary>
    public class WorldEventCondition
    {
        public bool ShouldBeTrue;
        public WorldEventTriggerType ConditionType;
        /// <summary>
        /// data is a struct field, so assigning it copies every container field. Writing through
        /// condition.data.Count changes the stored copy in place, because it is a field, not a
        /// property.
        /// </summary>
        public WorldEventCondition.WorldEventContainer data;
        /// <summary>
        /// Each condition kind can read the fields it needs from one container. Unused fields stay
        /// at their defaults: 0, false, or null for the asset and class references.
        /// </summary>
        public struct WorldEventContainer
        {
            public bool ShouldBeTrue;
            public WorldEventStageType StageToComplete;
            public bool StageSubTypeToMatch;
            public int Count;
            /// <summary>
            /// ActionActorReference is a struct from Quantum.Timeline, so its Generator reference
            /// is copied with the container.
            /// </summary>
            public Timeline.ActionActorReference ActionActorReference;
            public HeroTimelineAsset HeroTimelineAsset;
            public HeroType HeroType;
            public int CompletedCount;
            public int RequiredCount;
            public BoonAsset Boon;
            public CurseAsset Curse;
            public WeaponAsset Weapon;
            public DialogueSequenceNetId DialogueSequenceNetId;
            public DialogueTimelineAudioActorRole DialogueTimelineAudioActorRole;
            public WorldEventInteractableCategory InteractableCategory;
            public EnemyDropPoolAsset EnemyDropPool;
            /// <summary>
            /// TargetZoneId is a struct holding two references and four ints. It is copied whole
            /// whenever the container is copied.
            /// </summary>
            public ZoneId TargetZoneId;
            public WorldEventCinematicAsset WorldCinematic;
        }
    }
    /// <summary>
    /// IssuerEntityIndex is a plain int with default 0. Nothing in this type marks a missing
    /// issuer.
    /// </summary>
    public class WorldEventData
    {
        public int IssuerEntityIndex;
        public WorldEventType FunctionType;
        public WorldEvent FunctionState;
    }
    public class WorldEventInteractableCategory { }
    public class WorldEventStageType { }
    public class WorldEventTriggerType { }
    public class WorldEventType { }
    /// <summary>
    /// SpawnPoints is an array and starts null. Each element is a class instance, so arrays copied
    /// by reference share entries.
    /// </summary>
    public class WorldLUT
    {
        public string Worldname;
        public WorldSpawnPointData[] SpawnPoints;
        public AudioSnapshotAsset AudioSnapshot;
        public AudioReverbPresetAsset AudioReverb;
        public AudioFilterAsset AudioFilter;
        public AudioResonatorAsset AudioResonator;
        public AudioEchoAsset AudioEcho;
        public AudioDistortionAsset AudioDistortion;
    }
    /// <summary>
    /// WorldEvents and LayerItems are independent arrays, both null until assigned.
    /// </summary>
    public class WorldLayerData
    {
        public WorldEvent[] WorldEvents;
        public WorldLayerItemData[] LayerItems;
        public PrototypeAsset PropPrototype;
    }
    public class WorldLayerItemData { }
    public class WorldSpawnPointData
    {
        public string SpawnPointName;
        public ZoneId ZoneId;
    }
    /// <summary>
    /// WorldState is a struct, so Zone.WorldState copies on assignment. Its Layers and
    /// VisibleLayers arrays are still shared by reference between copies.
    /// </summary>
    public struct WorldState
    {
        public WorldLayerData[] Layers;
        /// <summary>
        /// Nothing in this type ties the length of VisibleLayers to that of Layers.
        /// </summary>
        public bool[] VisibleLayers;
        public WorldStateData.WorldStateLabel Label;
        public WorldStateConditionFunctionAsset ConditionFunction;
        public LevelAsset AssociatedLevel;
    }
    public class WorldStateCondition
    {
        public WorldStateConditionFunctionAsset ConditionFunction;
    }
    public class WorldStateConditionFunctionAsset : AssetObject { }
    /// <summary>
    /// This class mirrors WorldState field by field under different names (LayerData vs Layers,
    /// LayerVisibility vs VisibleLayers). Converting between them needs an explicit field-by-field
    /// copy.
    /// </summary>
    public class WorldStateData
    {
        public WorldLayerData[] LayerData;
        public bool[] LayerVisibility;
        public WorldStateData.WorldStateLabel Label;
        public WorldStateConditionFunctionAsset ConditionFunction;
        public LevelAsset AssociatedLevel;
        /// <summary>
        /// WorldStateLabel is a struct, so its two strings start null and IsLabelled starts false
        /// on a default value.
        /// </summary>
        public struct WorldStateLabel
        {
            public string Name;
            public string Description;
            public bool IsLabelled;
        }
    }
    public class WorldStateUtilsData
    {
        public bool CheckWorldBeforeStageEvent;
        public bool LabelComplete;
        public bool CheckWorldEvents;
    }
    /// <summary>
    /// VictoryPointPosition and VictoryPointRadius are FP, Photon's deterministic fixed-point type.
    /// Requirement is a plain int with no range check.
    /// </summary>
    public class XPPickupData
    {
        public FPVector3 VictoryPointPosition;
        public FP VictoryPointRadius;
        public int Requirement;
    }
    /// <summary>
    /// WorldState here is a struct field, so zone.WorldState.Label can be assigned directly.
    /// Reading it into a local and changing that local leaves the zone unchanged.
    /// </summary>
    public class Zone
    {
        public MapAssetRef MapPrototype;
        public string SceneName;
        public WorldState WorldState;
        public ZoneAlwaysOnLayerDataAsset AlwaysOnLayer;
        public AudioReverbPresetAsset AudioReverb;
        public WorldLUT WorldLUT;
    }
    public class ZoneAlwaysOnLayerDataAsset : AssetObject { }
    /// <summary>
    /// Default ZoneId has null BuildingId and MapAssetRef and zero for all four ints, and it is
    /// copied by value wherever it is stored.
    /// </summary>
    public struct ZoneId
    {
        public PersistentBuildingId BuildingId;
        public int VisitCount;
        public MapAssetRef MapAssetRef;
        public int Seed;
        public int Challenge;
        public int WildCards;
    }
}
namespace Quantum.Timeline
{
    /// <summary>
    /// The primary-constructor parameter initializes the public field. Being a struct, the
    /// reference is copied, while its Generator stays a shared class reference.
    /// </summary>
    public class ActionActor(Timeline.ActionActorReference actorReference)
    {
        public Timeline.ActionActorReference actorReference = actorReference;
    }
    public class ActionActorGenerator { }
    /// <summary>
    /// Generator is the only field, so two references with the same Generator object are equal
    /// under default struct equality.
    /// </summary>
    public struct ActionActorReference
    {
        public Timeline.ActionActorGenerator Generator;
    }
}
