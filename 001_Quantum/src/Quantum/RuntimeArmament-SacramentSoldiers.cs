// The game's own data types that these formatters name: only the members the formatters use.
using System;
using System.Collections.Generic;

namespace Quantum
{
    /// <summary>
    /// The primary-constructor parameter only initializes the public list field. Passing null
    /// stores null, and later changes to the list are seen by everyone holding the same list.
    /// </summary>
    public class RuntimeArmamentFilterId(List<Guid> ArmamentFilterGuids)
    {
        public List<Guid> ArmamentFilterGuids = ArmamentFilterGuids;
    }
    /// <summary>
    /// Pairs one armament Guid with a list of filter ids, each of which is itself a list of Guids.
    /// The structure is therefore a list of lists, and any level may be null or empty.
    /// </summary>
    public class RuntimeArmamentId(Guid ArmamentGuid, List<RuntimeArmamentFilterId> FilterIds)
    {
        public Guid ArmamentGuid = ArmamentGuid;
        public List<RuntimeArmamentFilterId> FilterIds = FilterIds;
    }
    public class RuntimeConfig { }
    public class RuntimeConfigUserData { }
    /// <summary>
    /// Ids starts null on a new instance because the class has no constructor. It must be assigned
    /// before items are added.
    /// </summary>
    public class RuntimeDirectorId
    {
        public List<Guid> Ids;
    }
    /// <summary>
    /// Guid is a struct, so a new RuntimeDirectorRef holds Guid.Empty until it is set.
    /// </summary>
    public class RuntimeDirectorRef
    {
        public Guid Guid;
    }
    public class RuntimeNavigationDataId
    {
        public Guid Guid;
    }
    public class RuntimeNpcAttachmentsId
    {
        public List<Guid> NpcAttachmentsIds;
    }
    public class RuntimePlayer { }
    public class RuntimeStaticCollisionDataId
    {
        public Guid Guid;
    }
    /// <summary>
    /// ParentIds holds instances of this same type, so parent chains can nest to any depth. It is
    /// null until assigned.
    /// </summary>
    public class RuntimeStreamingNodeId
    {
        public Guid Guid;
        public List<RuntimeStreamingNodeId> ParentIds;
    }
    public class RushEffectBoonLogic
    {
        public enum EffectTarget { }
    }
    /// <summary>
    /// Three Guid fields, each Guid.Empty by default.
    /// </summary>
    public class SacramentEntranceCinematicSetupData
    {
        public Guid ContenderCameraGenerator;
        public Guid NarratorCameraGenerator;
        public Guid GuardCameraGenerator;
    }
    /// <summary>
    /// RushWindowDuration and CinematicEntranceEndDelay are plain float, unlike the FP values in
    /// other types of this namespace. CinematicEntranceId and the player list start null.
    /// </summary>
    public class SacramentQuestDirector
    {
        public SacramentQuestDirectorState State;
        public float RushWindowDuration;
        public float CinematicEntranceEndDelay;
        public RuntimeDirectorId CinematicEntranceId;
        public List<Guid> SkipCinematicPlayersEntityViews;
    }
    public class SacramentQuestDirectorState { }
    /// <summary>
    /// Both lists start null. Each entry is a class instance, so the setups are shared by
    /// reference.
    /// </summary>
    public class SacramentQuestDirectorStrategyData
    {
        public List<SacramentEntranceCinematicSetupData> EncounterCinematicSetups;
        public List<SacramentSoldiersArguingCinematicSetupData> CinematicArgueSetups;
    }
    /// <summary>
    /// NavMeshAgent is a Unity component reference and is null until assigned. AimTarget is a Guid,
    /// with default Guid.Empty.
    /// </summary>
    public class SacramentSoldierData
    {
        public QBoolean PartnerIsAlwaysAttackable;
        public QBoolean PlayerIsAlwaysAttackable;
        public QBoolean GuardIsAlwaysAttackable;
        public Guid AimTarget;
        public UnityEngine.AI.NavMeshAgent NavMeshAgent;
        public QBoolean OverrideInitialDashCooldownDuration;
    }
    /// <summary>
    /// ArguingSoldierInstances starts null. Each entry carries one static instance Guid.
    /// </summary>
    public class SacramentSoldiersArguingCinematicSetupData
    {
        public Guid AngryCameraGenerator;
        public Guid VeryAngryCameraGenerator;
        public List<SacramentSoldiersArguingStaticInstanceData> ArguingSoldierInstances;
    }
    public class SacramentSoldiersArguingStaticInstanceData
    {
        public Guid ArguingSoldierStaticInstanceId;
    }
}
