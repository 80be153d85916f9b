/*
 * Checks that the game's MessagePack formatters, reached through one shared composite resolver,
 * write and read back Quantum values and game types: array-indexed and string-keyed objects,
 * enums, raw fixed-point values, blitted struct arrays and native collections. Most tests go
 * through AssertRoundTrips, which serializes each value by its runtime type and compares the
 * result with the original member by member. Other tests build MessagePack bytes by hand with
 * MessagePackBinary, to give a formatter input it would not write itself: unknown keys, extra
 * indices, wrong headers or cut data. They then check whether that input is tolerated or refused.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MessagePack;
using MessagePack.Quantum.Extension.Resolvers;
using MessagePack.Resolvers;
using Photon.Deterministic;
using Quantum;
using Quantum.Collections;
using Xunit;

namespace Program.Tests.Quantum
{
    public class QuantumFormatterTests
    {
        // the way the game joins the part: its resolvers first, MessagePack's own for the rest
        private static readonly IFormatterResolver Resolver = new QuantumCompositeResolver(QuantumGeneratedResolver.Instance, QuantumUnsafeBlitResolver.Instance, ContractlessStandardResolver.Instance);

        /// <summary>
        /// F takes the raw long, not a number to convert, so tests can pick exact bit patterns such
        /// as long.MinValue; V2 and V3 build their components the same way.
        /// </summary>
        private static FP F(long raw) => FP.FromRaw(raw);
        private static FPVector2 V2(long x, long y) => new FPVector2 { X = F(x), Y = F(y) };
        private static FPVector3 V3(long x, long y, long z) => new FPVector3 { X = F(x), Y = F(y), Z = F(z) };

        /// <summary>
        /// Every value is checked on its own, and one failing value stops the rest.
        /// </summary>
        private static void AssertRoundTrips(params object[] values)
        {
            foreach (var value in values)
            {
                // NonGeneric with value.GetType() picks the formatter for the runtime type of each
                // boxed value rather than one for object. With strict: true, Assert.Equivalent
                // also fails if the read value has members the original lacks.
                var bytes = MessagePackSerializer.NonGeneric.Serialize(value.GetType(), value, Resolver);
                Assert.Equivalent(value, MessagePackSerializer.NonGeneric.Deserialize(value.GetType(), bytes, Resolver), strict: true);
            }
        }

        /// <summary>
        /// The values mix null reference positions, a negative AssetGuid (-4), enums cast from
        /// plain numbers such as 200, and nested lists, so a formatter that drops, reorders or
        /// narrows an index shows up as a difference.
        /// </summary>
        [Fact]
        public void ArrayIndexedFormatters_RoundTrip()
        {
            // One list, holding one decorator whose first argument is null, is shared by three of
            // the values below.
            var decorators = new List<QuestServableFlowData.QuestServableInstruction.QuestServableDecorator> { new(null, new AssetGuid { Value = 9 }) };
            // Only the first and last AssetRefs differ from default (ids 1 and 8), so a formatter
            // that swapped or dropped either end position would read back a different value.
            var strategy = new RandolphGestureTutorialDirectorStrategyData(new AssetRef<LocalizationString> { Id = new AssetGuid { Value = 1 } }, default, default, default, default, default, default, new AssetRef<LocalizationString> { Id = new AssetGuid { Value = 8 } });
            // Every member of the first value is set away from its default, so each index it
            // writes is checked.
            AssertRoundTrips(
                new QuickItemPlayerControllerPlugin { QuickItemData = new QuickItemData(F(1), F(2), F(3), 4, F(5), F(6), F(7), null, false), Player = new PlayerRef { _index = 3 }, MyController = new EntityRef { Index = 4, Version = 5 }, StepDirection = V2(1, -1), ProjectilePosition = V3(1, 2, 3), LastFramePressed = 9, CurrentExpirationTime = 10, HasAvailableCharge = true, PlayerHitQuickItemBounds = true },
                new QuickStepData(F(1), F(2), F(3), F(4), null, 2),
                new QuestPlagueChangeEvent(V3(7, 8, 9), (PlagueQuestDataController.PlagueState)1, (PlagueQuestDataController.PlagueState)2, (PlagueZoneOpenMethod)200),
                new QuestToDirectorsMapping(new AssetGuid { Value = 1 }, new AssetGuid { Value = 2 }, new AssetGuid { Value = 3 }, new AssetGuid { Value = -4 }),
                new QuestServableFlowData(new List<QuestServableFlowData.QuestServableInstruction> { new(new List<ServableMethodIdentity>(), decorators) }),
                new QuestServableFlowData.DecoratorServableMethodDefinition(null, decorators),
                new QuestServableFlowData.RootServableMethodDefinition(new AssetGuid { Value = 5 }, null, decorators),
                new QuantumWeaponCollider(null, (WeaponType)2),
                new RPGRegionData(F(1), F(2), F(3), F(4), F(5), F(6), F(7), F(8), F(9), F(10), F(11), true),
                new RPGRegionDataId(V2(3, 4), (RPGRegionData.Id)4),
                new RandolphGestureTutorialDirector(strategy, F(100), 1, 2, 3, 4),
                new RandomActionData(null, null, F(30), 3),
                new RangedAttackData(null, new RangedAttackData.BakedData(true, false), 5));
        }

        /// <summary>
        /// One guid is used everywhere. Instances made with new() and no initializers check that
        /// default, empty and null members survive a keyed write and read.
        /// </summary>
        [Fact]
        public void StringKeyedFormatters_RoundTrip_AndSkipUnknownKeys()
        {
            var guid = Guid.NewGuid();
            var cinematic = new SacramentSoldiersArguingCinematicSetupData { AngryCameraGenerator = guid, ArguingSoldierInstances = new List<SacramentSoldiersArguingStaticInstanceData> { new() { ArguingSoldierStaticInstanceId = guid } } };
            AssertRoundTrips(
                new RuntimeArmamentId(guid, new List<RuntimeArmamentFilterId> { new(new List<Guid> { guid }) }),
                new RuntimeDirectorId { Ids = new List<Guid> { guid } }, new RuntimeDirectorRef { Guid = guid }, new RuntimeNavigationDataId { Guid = guid },
                new RuntimeNpcAttachmentsId { NpcAttachmentsIds = new List<Guid>() }, new RuntimeStaticCollisionDataId { Guid = guid },
                new RuntimeStreamingNodeId { Guid = guid, ParentIds = new List<RuntimeStreamingNodeId> { new() { Guid = guid } } },
                new RuntimeConfig(), new RuntimeConfigUserData(), new RuntimePlayer(), new RushEffectBoonLogic(),
                new SacramentEntranceCinematicSetupData { NarratorCameraGenerator = guid },
                new SacramentQuestDirector { RushWindowDuration = 1.5f, CinematicEntranceId = new RuntimeDirectorId(), SkipCinematicPlayersEntityViews = new List<Guid> { guid } },
                new SacramentQuestDirectorStrategyData { CinematicArgueSetups = new List<SacramentSoldiersArguingCinematicSetupData> { cinematic } },
                new SacramentSoldierData { PlayerIsAlwaysAttackable = new QBoolean { Value = 1 }, AimTarget = guid });

            // { "Extra": [1, 2], "Guid": guid }: the unknown key is skipped, the known one read
            var bytes = new byte[0];
            // This hand-written map's first key is unknown to RuntimeDirectorRef and holds an
            // array. To reach "Guid", the reader must therefore skip a whole nested value, not
            // just one token.
            var offset = MessagePackBinary.WriteMapHeader(ref bytes, 0, 2);
            offset += MessagePackBinary.WriteString(ref bytes, offset, "Extra");
            offset += MessagePackBinary.WriteArrayHeader(ref bytes, offset, 2);
            offset += MessagePackBinary.WriteInt32(ref bytes, offset, 1);
            offset += MessagePackBinary.WriteInt32(ref bytes, offset, 2);
            // Each write returns its length, and the running sum gives the next offset; after
            // these writes, offset is the total used.
            offset += MessagePackBinary.WriteString(ref bytes, offset, "Guid");
            // The guid is written with the resolver's own Guid formatter, so its bytes are those
            // the type's formatter expects to read back.
            offset += Resolver.GetFormatter<Guid>().Serialize(ref bytes, offset, guid, Resolver);
            // The writers may grow bytes past what they used, so the ArraySegment cuts the input
            // to the offset bytes actually written.
            Assert.Equal(guid, MessagePackSerializer.Deserialize<RuntimeDirectorRef>(new ArraySegment<byte>(bytes, 0, offset), Resolver).Guid);

            // the part's own QBoolean formatter serves the type, with the bytes the contractless fallback writes
            var yes = new QBoolean { Value = 1 };
            Assert.Equal(MessagePackSerializer.Serialize(yes, ContractlessStandardResolver.Instance), MessagePackSerializer.Serialize(yes, QuantumGeneratedResolver.Instance));
            // Reading the composite's output with the generated resolver alone shows that both
            // write the same layout for QBoolean.
            Assert.Equal(1, MessagePackSerializer.Deserialize<QBoolean>(MessagePackSerializer.Serialize(yes, Resolver), QuantumGeneratedResolver.Instance).Value);
        }

        /// <summary>
        /// The objects form a nested graph: Zone holds WorldState, which holds layers, which hold
        /// events. The same ZoneId sits inside both the container and the spawn point.
        /// </summary>
        [Fact]
        public void WorldFormatters_RoundTrip_AsWholeArrays()
        {
            var zoneId = new ZoneId { BuildingId = new PersistentBuildingId(), VisitCount = 2, MapAssetRef = new MapAssetRef { Guid = new AssetGuid { Value = 77 } }, Seed = -5, Challenge = 3, WildCards = 1 };
            var container = new WorldEventCondition.WorldEventContainer { Count = 3, TargetZoneId = zoneId, Boon = new BoonAsset { Guid = new AssetGuid { Value = 5 } }, ActionActorReference = new global::Quantum.Timeline.ActionActorReference() };
            var layer = new WorldLayerData { WorldEvents = new[] { new WorldEvent() }, LayerItems = new WorldLayerItemData[0], PropPrototype = new PrototypeAsset() };
            var state = new WorldState { Layers = new[] { layer }, VisibleLayers = new[] { true, false }, Label = new WorldStateData.WorldStateLabel { Name = "n", IsLabelled = true } };
            var zone = new Zone { SceneName = "scene", WorldState = state, WorldLUT = new WorldLUT { Worldname = "w", SpawnPoints = new[] { new WorldSpawnPointData { SpawnPointName = "s", ZoneId = zoneId } } } };
            var trigger = new WorldEventCinematicTrigger { ShouldBeTrue = true, ConditionType = new WorldEventTriggerType(), data = container };
            var objects = new object[] { zone, trigger, new WorldEventBoonAvailabilityCondition { data = container }, new WorldEventData { IssuerEntityIndex = 4, FunctionState = new WorldEvent() },
                new WorldStateCondition(), new WorldStateData { LayerData = new WorldLayerData[0], LayerVisibility = new[] { true }, Label = state.Label }, new WorldStateUtilsData { LabelComplete = true },
                new XPPickupData { VictoryPointPosition = V3(1, 2, 3), VictoryPointRadius = F(9), Requirement = 2 },
                new global::Quantum.Timeline.ActionActor(new global::Quantum.Timeline.ActionActorReference { Generator = new global::Quantum.Timeline.ActionActorGenerator() }) };
            // The object[] goes in as the params array itself, so each element is round-tripped on
            // its own.
            AssertRoundTrips(objects);

            // each value reads as one whole block, and one inside an array reads back too: headers count every element, the trailer included
            Assert.Equal(19, MessagePackBinary.ReadArrayHeader(MessagePackSerializer.Serialize(container, Resolver), 0, out _));
            // Two ZoneIds in one array: if a formatter read fewer or more elements than its header
            // counts, the second would start at the wrong offset and fail or differ.
            var pair = MessagePackSerializer.Deserialize<ZoneId[]>(MessagePackSerializer.Serialize(new[] { zoneId, zoneId }, Resolver), Resolver);
            Assert.Equivalent(new[] { zoneId, zoneId }, pair, strict: true);
        }

        [Fact]
        public void ArrayIndexedFormatters_ReadNil_SkipExtraIndices_AndRefuseAWrongHeader()
        {
            // A lone Nil byte reads as a null QuickItemData rather than throwing.
            Assert.Null(MessagePackSerializer.Deserialize<QuickItemData>(new byte[] { MessagePackCode.Nil }, Resolver));

            var bytes = new byte[0];
            // The header counts three elements, but BakedData is built from two values. The string
            // at index 2 stands for a field a later writer might add, and the reader must skip it.
            var offset = MessagePackBinary.WriteArrayHeader(ref bytes, 0, 3);
            offset += MessagePackBinary.WriteBoolean(ref bytes, offset, true);
            offset += MessagePackBinary.WriteBoolean(ref bytes, offset, true);
            offset += MessagePackBinary.WriteString(ref bytes, offset, "a later field");
            var baked = MessagePackSerializer.Deserialize<RangedAttackData.BakedData>(new ArraySegment<byte>(bytes, 0, offset), Resolver);
            Assert.True(baked.Locked && baked.RefilledToday);

            // The integer 7 is neither an array header nor Nil. ThrowsAny accepts
            // InvalidOperationException or any type derived from it.
            Assert.ThrowsAny<InvalidOperationException>(() => MessagePackSerializer.Deserialize<QuickItemData>(MessagePackSerializer.Serialize(7, Resolver), Resolver));
        }

        [Fact]
        public void EnumFormatters_RoundTrip()
        {
            // The last value is int.MaxValue; a cast from that constant compiles only if the
            // enum's underlying type holds it, so the largest Int32 value must survive.
            AssertRoundTrips((NavLink.LinkType)3, (PhysicsCommon.ConstraintsSolverType)2, (Navigation.RawPathAllocationStrategy)1,
                (QuantumConditionQuestState.QuestState)4, (ProjectileData.ExplodeOnHitFlags)6, (ShapeType)1, (SerializedArmament.ViewAssetData.AssetUsage)2,
                (ResourceType)7, (ActivityAssignmentKind)int.MaxValue);
        }

        [Fact]
        public void DeterministicValues_RoundTripRaw_AndRefuseAWrongLength()
        {
            // The raw extremes long.MinValue and long.MaxValue check that no bits are lost.
            // Nullable values are tried both empty (default) and with _hasValue set to 1.
            AssertRoundTrips(F(long.MinValue), V2(1, long.MaxValue), V3(-1, 0, 1), new FPQuaternion { W = F(65536) },
                new NullableFP(), new NullableFP { _hasValue = 1, _value = F(3) }, new NullableFPVector2 { _hasValue = 1, _value = V2(5, 6) }, new NullableFPVector3());
            // Reading the FP's bytes as a plain long gives back 65536, so an FP is written as one
            // MessagePack integer, its raw value.
            Assert.Equal(65536L, MessagePackSerializer.Deserialize<long>(MessagePackSerializer.Serialize(F(65536), Resolver)));
            // A two-component vector's output must not be accepted as a three-component vector.
            Assert.Throws<InvalidOperationException>(() => MessagePackSerializer.Deserialize<FPVector3>(MessagePackSerializer.Serialize(V2(1, 2), Resolver), Resolver));
        }

        [Fact]
        public void BlitArrays_RoundTripTheirBytes_AndRefuseAnotherTypeCode()
        {
            var links = new NavLink[3];
            var cells = new MeshGrid.Cell[2];
            var vertices = new NavVertex[4];
            // The first 12 bytes of the links get 1 to 12, so the comparison at the next check
            // fails if any byte moves, drops or changes.
            for (int i = 0; i < 12; i++) MemoryMarshal.AsBytes(links.AsSpan())[i] = (byte)(i + 1);
            // A byte deep inside the array is marked, so a formatter that copied fewer bytes would
            // lose it.
            MemoryMarshal.AsBytes(cells.AsSpan())[175] = 42;
            MemoryMarshal.AsBytes(vertices.AsSpan())[31] = 7;

            // The whole byte image of the array is compared, padding included, not just member
            // values.
            Assert.Equal(MemoryMarshal.AsBytes(links.AsSpan()).ToArray(), MemoryMarshal.AsBytes(MessagePackSerializer.Deserialize<NavLink[]>(MessagePackSerializer.Serialize(links, Resolver), Resolver).AsSpan()).ToArray());
            Assert.Equal(42, MemoryMarshal.AsBytes(MessagePackSerializer.Deserialize<MeshGrid.Cell[]>(MessagePackSerializer.Serialize(cells, Resolver), Resolver).AsSpan())[175]);
            // The primitive variant serves struct arrays like the main resolver and also plain
            // primitive arrays, as the int[] check below shows.
            var primitive = QuantumBlitWithPrimitiveArrayResolver.Instance;
            Assert.Equal(7, MemoryMarshal.AsBytes(MessagePackSerializer.Deserialize<NavVertex[]>(MessagePackSerializer.Serialize(vertices, primitive), primitive).AsSpan())[31]);
            Assert.Equal(new[] { 1, -2 }, MessagePackSerializer.Deserialize<int[]>(MessagePackSerializer.Serialize(new[] { 1, -2 }, primitive), primitive));
            // An empty array reads back as an empty array, not as null.
            Assert.Empty(MessagePackSerializer.Deserialize<NavLink[]>(MessagePackSerializer.Serialize(new NavLink[0], Resolver), Resolver));

            // Bytes written for NavLink[] must be refused when read as NavVertex[], even though
            // both are blitted arrays.
            Assert.Throws<InvalidOperationException>(() => MessagePackSerializer.Deserialize<NavVertex[]>(MessagePackSerializer.Serialize(links, Resolver), Resolver));
        }

        [Fact]
        public unsafe void RawCollections_RoundTrip_AndRefuseACapacityBeyondTheData()
        {
            // Capacity 3 with keys 10, 11, 12 and values 0, -1, -2: each slot has distinct data,
            // so slots that were shifted or left zero would fail the loop below.
            var map = new HashMap<int>(3);
            for (int i = 0; i < 3; i++) { map._keys[i] = (ulong)(10 + i); map._values[i] = -i; }
            map._isValid = true;
            var back = MessagePackSerializer.Deserialize<HashMap<int>>(MessagePackSerializer.Serialize(map, Resolver), Resolver);
            Assert.True(back._isValid);
            for (int i = 0; i < 3; i++) { Assert.Equal((ulong)(10 + i), back._keys[i]); Assert.Equal(-i, back._values[i]); }

            // long.MinValue checks that list elements are copied as whole 8-byte values.
            var list = new UnmanagedList<long> { Items = new[] { 1L, long.MinValue } };
            Assert.Equal(list.Items, MessagePackSerializer.Deserialize<UnmanagedList<long>>(MessagePackSerializer.Serialize(list, Resolver), Resolver).Items);

            var bytes = MessagePackSerializer.Serialize(map, Resolver);
            // Dropping the last byte leaves less data than the written capacity needs. The reader
            // must throw instead of reading past the end.
            Assert.Throws<InvalidOperationException>(() => MessagePackSerializer.Deserialize<HashMap<int>>(bytes.AsSpan(0, bytes.Length - 1).ToArray(), Resolver));
        }

        [Fact]
        public void MemoryPackableFormatters_RoundTrip()
        {
            AssertRoundTrips(new ActionCost(), new CascadeDamageSettings(), new ArmamentRemapData(), new BackendDrivenAssets());
            // A null model is written as Nil and read back as null.
            Assert.Null(MessagePackSerializer.Deserialize<AssetGuidModel>(MessagePackSerializer.Serialize<AssetGuidModel>(null, Resolver), Resolver));
        }

        /// <summary>
        /// Map is an empty type that implements IEnumMap, giving EnumMapResolver a type to match.
        /// </summary>
        private sealed class Map : Moon.Collections.IEnumMap { }

        // The generic-type resolvers hand out their formatter for their own type only (their formatters' bodies stay stubs);
        // the curve formatter is made once a type.
        [Fact]
        public void GenericTypeResolvers_HandOutTheirFormatters()
        {
            // This composite has no fallback resolver, so a type none of the three serves gets a
            // null formatter, as the int check shows.
            var resolver = new QuantumCompositeResolver(SerializedNullableResolver.Instance, CurveKeyValuePairResolver.Instance, EnumMapResolver.Instance);
            Assert.IsType<SerializedNullableFormatter<int>>(resolver.GetFormatter<SerializedNullable<int>>());
            Assert.IsType<EnumMapFormatter<Map>>(resolver.GetFormatter<Map>());
            // Assert.Same, not Equal: the composite must pass on the curve resolver's cached
            // instance rather than build another.
            Assert.Same(CurveKeyValuePairResolver.Instance.GetFormatter<CurveKeyValuePair<long>>(), resolver.GetFormatter<CurveKeyValuePair<long>>());
            Assert.Null(resolver.GetFormatter<int>());
        }

        [Fact]
        public void JsonSerializers_NameTheirTypes()
        {
            Assert.Equal(typeof(Mesh), new MeshSerializer().SerializeType());
            Assert.Equal(typeof(PolyNavMesh), new PolyNavMeshSerializer().SerializeType());
            Assert.Equal(typeof(global::Quantum.Core.GenericStorageData), new GenericStorageDataSerializer().SerializeType());
        }
    }
}
