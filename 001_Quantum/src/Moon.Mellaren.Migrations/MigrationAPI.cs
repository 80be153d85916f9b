/*
 * Turns migration steps authored in code into calls on a migration graph builder, grouped by
 * global version. RemoveTypes, UpdateType and UpdateEnum(...).AutoPreserveValues add steps tagged
 * with the current MigrationAPI.GlobalVersion that start from the revision one below it, and
 * UnsafeNewGlobalVersion moves later calls to the next version. GlobalVersions.Register reads the
 * counter to register version 3 through Version3 and each later version. Both routes run
 * RegisterUpgrades for their number, so authoring has to finish before registration.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using JetBrains.Annotations;
using Moon.Mellaren.DocModel;
using UnityEngine;
#pragma warning disable 1591

namespace Moon.Mellaren.Migrations
{
    internal static class MigrationAPI
    {
        // The global version the calls below author: Version3 is the last generated one, UnsafeNewGlobalVersion opens the next.
        // Each call adds a step to it; the journal's graph builder of that version runs them (GlobalVersions).
        internal static uint GlobalVersion = 3;
        /// <summary>
        /// Kept in authoring order, and RegisterUpgrades filters by version, so steps of one
        /// version reach the builder in the order they were added.
        /// </summary>
        private static readonly List<(uint GlobalVersion, Action<MigrationGraph.Builder> Step)> s_steps = new();

        internal static void RegisterUpgrades(MigrationGraph.Builder builder, uint globalVersion)
        {
            foreach (var (version, step) in s_steps)
                if (version == globalVersion)
                    step(builder);
        }

        private static void AddStep(Action<MigrationGraph.Builder> step)
        {
            // Tags with GlobalVersion at call time, not when the step runs, so a call made after
            // one UnsafeNewGlobalVersion is tagged 4.
            s_steps.Add((GlobalVersion, step));
        }

        // What a field accessor names, and the document's type for the field's type (well-known ones by name).
        private static string FieldName<TObj, TField>(Expression<Func<TObj, TField>> fieldAccessor) => ((MemberExpression)fieldAccessor.Body).Member.Name;

        /// <summary>
        /// Enum.TryParse compares the type's simple Name with WellKnownType member names,
        /// case-sensitively. With no match, the field refers to a type definition reference keyed
        /// by the type's GUID.
        /// </summary>
        private static TypeReference FieldType<TField>(Document document) => Enum.TryParse(typeof(TField).Name, out WellKnownType wellKnown)
            ? wellKnown.ToRef(document) : new TypeReference(document, document.GetOrAddTypeDefinitionReference(typeof(TField).GUID).Index);

        private static void PreserveValues(Document document)
        {
        }

        public static void UnsafeNewGlobalVersion(
        )
        {
            // Steps already added keep their number, and only later ones get the new one. Example:
            // from 3, one call tags later UpdateType steps 4, upgrading from revision 3.
            GlobalVersion++;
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
            return new global::Moon.Mellaren.Migrations.MigrationAPI.TypeMigration<T>();
        }

        [MustUseReturnValue]
        public static global::Moon.Mellaren.Migrations.MigrationAPI.EnumMigration<T> UpdateEnum<T>(
        ) where T : struct, global::System.Enum
        {
            return new global::Moon.Mellaren.Migrations.MigrationAPI.EnumMigration<T>();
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
            // Removal targets the revision below the version being authored, e.g. 3 while
            // GlobalVersion is 4.
            var from = GlobalVersion - 1;
            foreach (var type in typesGuids)
                AddStep(builder => builder.RemoveType(new Revision(type.Guid, from)));
        }

        public sealed class TypeMigration<TObj>
        {
            // The field changes authored for each version TObj leaves, which its one upgrade step of that version runs.
            private static readonly Dictionary<uint, List<Action<Document>>> s_changes = new();
            /// <summary>
            /// Shared by every TypeMigration&lt;TObj&gt; made within one version, so separate
            /// UpdateType&lt;TObj&gt;() calls append to one list.
            /// </summary>
            private readonly List<Action<Document>> m_changes;

            // A step leaves the version before the authored one.
            internal unsafe TypeMigration()
            {
                var from = GlobalVersion - 1;
                // s_changes is static per closed TObj, so only the first instance of a type within
                // a version adds a builder step, keeping one Upgrade per type and version.
                if (!s_changes.TryGetValue(from, out m_changes))
                {
                    s_changes[from] = m_changes = new List<Action<Document>>();
                    // Upgrade is static and captures nothing, so its address goes to the builder
                    // as a raw function pointer, and it looks its changes up by the definition's
                    // version.
                    AddStep(builder => builder.UpgradeType(new Revision(typeof(TObj).GUID, from), (nint)(delegate*<Document, void>)&Upgrade));
                }
            }

            private static ref TypeDefinition Type(Document document) => ref document.UpdateOrCreateTypeDefinition(typeof(TObj).GUID);

            private static void Upgrade(Document document)
            {
                // Changes run in chaining order, and the indexer throws KeyNotFoundException when
                // none were authored for this LocalVersion.
                foreach (var change in s_changes[Type(document).LocalVersion])
                    change(document);
            }

            private global::Moon.Mellaren.Migrations.MigrationAPI.TypeMigration<TObj> Change(Action<Document> change)
            {
                m_changes.Add(change);
                return this;
            }

            public global::Moon.Mellaren.Migrations.MigrationAPI.TypeMigration<TObj> AddField<TField>(
            Expression<Func<TObj,TField>> fieldAccessor
            )
            {
                // FieldName and FieldType run inside the change. An accessor whose body is not a
                // plain member access, such as t => t.A + 1, therefore fails with
                // InvalidCastException only when the upgrade runs, not when it is authored.
                return Change(document => MigrationUtils.AppendDefaultInitializedField(ref Type(document), FieldType<TField>(document), FieldName(fieldAccessor)));
            }

            public global::Moon.Mellaren.Migrations.MigrationAPI.TypeMigration<TObj> RenameField<TField>(
            string previousName,
            Expression<Func<TObj,TField>> fieldAccessor
            )
            {
                return Change(document => MigrationUtils.RenameField(ref Type(document), previousName, FieldName(fieldAccessor)));
            }

            public global::Moon.Mellaren.Migrations.MigrationAPI.TypeMigration<TObj> RemoveField(
            string name
            )
            {
                return Change(document => MigrationUtils.RemoveField(ref Type(document), name));
            }
        }

        public sealed class EnumMigration<T> where T : struct, global::System.Enum
        {
            // The stored values stay as they are; the enum reaches the authored version.
            public unsafe void AutoPreserveValues(
            )
            {
                var from = GlobalVersion - 1;
                AddStep(builder => builder.UpgradeType(new Revision(typeof(T).GUID, from), (nint)(delegate*<Document, void>)&PreserveValues));
            }
        }

        public class TypeOrGuid
        {
            internal Guid Guid;

            public static implicit operator global::Moon.Mellaren.Migrations.MigrationAPI.TypeOrGuid(
            Type type
            )
            {
                return new global::Moon.Mellaren.Migrations.MigrationAPI.TypeOrGuid { Guid = type.GUID };
            }

            public static implicit operator global::Moon.Mellaren.Migrations.MigrationAPI.TypeOrGuid(
            string guidString
            )
            {
                return new global::Moon.Mellaren.Migrations.MigrationAPI.TypeOrGuid { Guid = new Guid(guidString) };
            }

        }

    }

    public static class GlobalVersions
    {
        public static void Register(
        global::Moon.Mellaren.Migrations.MigrationJournal journal
        )
        {
            journal.Register(3, Version3.Register, document => { });
            // Covers 4 up to the counter and is skipped while GlobalVersion is 3. Example:
            // GlobalVersion 5 adds versions 4 and 5.
            for (var version = 4U; version <= MigrationAPI.GlobalVersion; version++)
            {
                // A for loop's variable is shared across iterations, so without this copy every
                // callback would see the value left after the loop, GlobalVersion + 1.
                var globalVersion = version;
                journal.Register(globalVersion, builder => MigrationAPI.RegisterUpgrades(builder, globalVersion), document => { });
            }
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
            RegisterTypeDefinitions(builder);
            RegisterUpgrades(builder);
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

        // The upgrades authored for this version through MigrationAPI.
        private static void RegisterUpgrades(
        global::Moon.Mellaren.Migrations.MigrationGraph.Builder builder
        )
        {
            MigrationAPI.RegisterUpgrades(builder, 3);
        }

    }

}
