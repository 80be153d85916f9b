/*
 * Static methods keyed by Quantum type names take an SContext or DContext by reference plus a
 * value of the named type. Those with an out value assign the type's default and read neither the
 * context nor referenceTargetIndex. Every other method, the static constructor included, has an
 * empty body. Each type taken by ref has one method per context, while EcsPersistentData and
 * RealmPlayerSpawnData, taken by value, have two per context. ReadInt32 reads neither argument and
 * returns 0.
 */
using System;
using System.Runtime.CompilerServices;
using Moon.Mellaren;
using Moon.Mellaren.Migrations;
using Photon.Deterministic;
using Quantum;
using Unity.IL2CPP.CompilerServices;
#pragma warning disable 1591

namespace Moon.Mellaren.Generated
{
    internal readonly partial struct TypeInstantiation
    {
        /// <summary>
        /// Takes the value as a plain parameter, unlike the ref-taking methods below, and leaves
        /// both it and the DContext untouched.
        /// </summary>
        private static void DM_TD_0__Quantum__Activity__ActivitiesRealmSerializedData__RandomizedTreasureHuntChallengeActivityPersistentState(ref DContext context, global::Quantum.Activity.ActivitiesRealmSerializedData.RandomizedTreasureHuntChallengeActivityPersistentState value)
        {
        }

        /// <summary>
        /// The value arrives by ref, yet the empty body leaves it and the context as they were.
        /// </summary>
        private static void S_TD_0__Quantum__ActivityStatus(ref SContext context, ref global::Quantum.ActivityStatus value)
        {
        }

        private static void D_TD_0__Quantum__ActivityStatus(ref DContext context, int referenceTargetIndex, out global::Quantum.ActivityStatus value)
        {
            // Assigning default satisfies the out contract, so the result is the zeroed value
            // whatever the context holds, and referenceTargetIndex is not consulted.
            value = default;
        }

        private static void S_TD_0__Quantum__FarmableGroundData__EcsPersistentTile(ref SContext context, ref global::Quantum.FarmableGroundData.EcsPersistentTile value)
        {
        }

        private static void D_TD_0__Quantum__FarmableGroundData__EcsPersistentTile(ref DContext context, int referenceTargetIndex, out global::Quantum.FarmableGroundData.EcsPersistentTile value)
        {
            value = default;
        }

        /// <summary>
        /// Unlike EcsPersistentTile just above, EcsPersistentData arrives by value here and in SM_,
        /// and neither body touches the SContext.
        /// </summary>
        private static void S_TD_0__Quantum__FarmableGroundData__EcsPersistentData(ref SContext context, global::Quantum.FarmableGroundData.EcsPersistentData value)
        {
        }

        /// <summary>
        /// Same signature as the S_ method before it, and its empty body writes nothing either, so
        /// calling one, both or neither leaves the SContext unchanged.
        /// </summary>
        private static void SM_TD_0__Quantum__FarmableGroundData__EcsPersistentData(ref SContext context, global::Quantum.FarmableGroundData.EcsPersistentData value)
        {
        }

        private static void D_TD_0__Quantum__FarmableGroundData__EcsPersistentData(ref DContext context, int referenceTargetIndex, out global::Quantum.FarmableGroundData.EcsPersistentData value)
        {
            value = default;
        }

        /// <summary>
        /// Takes an existing value rather than producing one, and leaves both it and the DContext
        /// as they were.
        /// </summary>
        private static void DM_TD_0__Quantum__FarmableGroundData__EcsPersistentData(ref DContext context, global::Quantum.FarmableGroundData.EcsPersistentData value)
        {
        }

        private static void S_TD_0__Quantum__AssetRefEnchantGemItemData(ref SContext context, ref global::Quantum.AssetRefEnchantGemItemData value)
        {
        }

        private static void D_TD_0__Quantum__AssetRefEnchantGemItemData(ref DContext context, int referenceTargetIndex, out global::Quantum.AssetRefEnchantGemItemData value)
        {
            value = default;
        }

        private static void S_TD_0__Quantum__RealmPlayerSpawnData(ref SContext context, global::Quantum.RealmPlayerSpawnData value)
        {
        }

        private static void SM_TD_0__Quantum__RealmPlayerSpawnData(ref SContext context, global::Quantum.RealmPlayerSpawnData value)
        {
        }

        private static void D_TD_0__Quantum__RealmPlayerSpawnData(ref DContext context, int referenceTargetIndex, out global::Quantum.RealmPlayerSpawnData value)
        {
            // Yields default(RealmPlayerSpawnData) for any context and index.
            value = default;
        }

        private static void DM_TD_0__Quantum__RealmPlayerSpawnData(ref DContext context, global::Quantum.RealmPlayerSpawnData value)
        {
        }

        private static void S_TD_0__Quantum__FogOfWarSystem__PersistentData(ref SContext context, ref global::Quantum.FogOfWarSystem.PersistentData value)
        {
        }

        private static void D_TD_0__Quantum__FogOfWarSystem__PersistentData(ref DContext context, int referenceTargetIndex, out global::Quantum.FogOfWarSystem.PersistentData value)
        {
            // Gives default regardless of the index passed.
            value = default;
        }

        private static void S_TD_0__Quantum__AssetRefCollectableGestureData(ref SContext context, ref global::Quantum.AssetRefCollectableGestureData value)
        {
        }

        private static void D_TD_0__Quantum__AssetRefCollectableGestureData(ref DContext context, int referenceTargetIndex, out global::Quantum.AssetRefCollectableGestureData value)
        {
            value = default;
        }

        private static void S_TD_0__Quantum__AssetRefFarmableCropData(ref SContext context, ref global::Quantum.AssetRefFarmableCropData value)
        {
        }

        private static void D_TD_0__Quantum__AssetRefFarmableCropData(ref DContext context, int referenceTargetIndex, out global::Quantum.AssetRefFarmableCropData value)
        {
            value = default;
        }

        private static void S_TD_0__Quantum__StreamingNodeDangerLevelPersistentState(ref SContext context, ref global::Quantum.StreamingNodeDangerLevelPersistentState value)
        {
        }

        private static void D_TD_0__Quantum__StreamingNodeDangerLevelPersistentState(ref DContext context, int referenceTargetIndex, out global::Quantum.StreamingNodeDangerLevelPersistentState value)
        {
            value = default;
        }

        private static void S_TD_0__Quantum__Activity__ActivitiesRealmSerializedData__RewardDistributionPersistentState(ref SContext context, ref global::Quantum.Activity.ActivitiesRealmSerializedData.RewardDistributionPersistentState value)
        {
        }

        private static void D_TD_0__Quantum__Activity__ActivitiesRealmSerializedData__RewardDistributionPersistentState(ref DContext context, int referenceTargetIndex, out global::Quantum.Activity.ActivitiesRealmSerializedData.RewardDistributionPersistentState value)
        {
            value = default;
        }

        /// <summary>
        /// The static constructor runs no code, so first use of the struct initialises nothing
        /// extra.
        /// </summary>
        static TypeInstantiation()
        {
        }

        internal static int ReadInt32(ReadOnlySpan<byte> data, IntPtr @base)
        {
            // The span and base pointer are not read, and the result stays 0 for every input,
            // including an empty span or a zero pointer.
            int result = default;
            return result;
        }
    }
}
