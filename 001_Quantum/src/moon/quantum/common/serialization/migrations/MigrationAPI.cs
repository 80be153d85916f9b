using System;
using System.Linq.Expressions;
using JetBrains.Annotations;
using Moon.Mellaren.Formatters;
using Moon.Mellaren.Migrations.Internal;
using UnityEngine;
#pragma warning disable 1591

namespace Moon.Mellaren.Migrations
{
    internal static class MigrationAPI
    {
        public static void UnsafeNewGlobalVersion(
        )
        {
        }

        public static void InternalCleanUpCerAttributes(
        )
        {
        }

        public static void Check(
        )
        {
        }

        public static void SkipCompletenessCheck(
        )
        {
        }

        [MustUseReturnValue]
        public static global::Moon.Mellaren.Migrations.MigrationAPI.TypeMigration<T> UpdateType<T>(
        )
        {
            return null;
        }

        [MustUseReturnValue]
        public static global::Moon.Mellaren.Migrations.MigrationAPI.EnumMigration<T> UpdateEnum<T>(
        ) where T : struct, global::System.Enum
        {
            return null;
        }

        public static void AddTypes(
            params Type[] types
        )
        {
        }

        public static void RemoveTypes(
            params global::Moon.Mellaren.Migrations.MigrationAPI.TypeOrGuid[] typesGuids
        )
        {
        }

        public sealed class TypeMigration<TObj>
        {
            public global::Moon.Mellaren.Migrations.MigrationAPI.TypeMigration<TObj> AddField<TField>(
            Expression<Func<TObj,TField>> fieldAccessor
            )
            {
                return null;
            }

            public global::Moon.Mellaren.Migrations.MigrationAPI.TypeMigration<TObj> RenameField<TField>(
            string previousName,
            Expression<Func<TObj,TField>> fieldAccessor
            )
            {
                return null;
            }

            public global::Moon.Mellaren.Migrations.MigrationAPI.TypeMigration<TObj> RemoveField(
            string name
            )
            {
                return null;
            }
        }

        public sealed class EnumMigration<T> where T : struct, global::System.Enum
        {
            public void AutoPreserveValues(
            )
            {
            }
        }

        public class TypeOrGuid
        {
            public static implicit operator global::Moon.Mellaren.Migrations.MigrationAPI.TypeOrGuid(
            Type type
            )
            {
                return null;
            }

            public static implicit operator global::Moon.Mellaren.Migrations.MigrationAPI.TypeOrGuid(
            string guidString
            )
            {
                return null;
            }

        }

    }

    public static class GlobalVersions
    {
        public static void Register(
        global::Moon.Mellaren.Migrations.MigrationJournal journal
        )
        {
        }

    }

    public static class MigrationAuthoring
    {
        [UsedImplicitly]
        public static void Migration()
        {
        }

    }

    public static class Version3
    {
        public static void Register(
        global::Moon.Mellaren.Migrations.MigrationGraph.Builder builder
        )
        {
        }

        private static void RegisterTypeDefinitions(
        global::Moon.Mellaren.Migrations.MigrationGraph.Builder builder
        )
        {
        }

        private static ReadOnlySpan<byte> TypeDefinitionBytes
        {
            get
            {
                return default;
            }
        }

        private static void RegisterUpgrades(
        global::Moon.Mellaren.Migrations.MigrationGraph.Builder builder
        )
        {
        }

    }

}
