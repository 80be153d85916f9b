namespace Moon.Mellaren.Migrations;

using System;
using Moon.Mellaren.DocModel;

// The query side MigrationJournal walks: the graph of one global version hands out, for each revision a
// type is to reach, the upgrade registered for the revision before it.
public sealed partial class MigrationGraph
{
    /// <summary>
    /// Stays 0 unless CreateGraph sets it, and a revision version cannot be below 0, so HasRequest
    /// is then false for every revision.
    /// </summary>
    uint m_globalVersion;

    MigrationGraph(
        byte[] typeDefinitionBytes,
        TypeDefinitionInfo[] typeDefinitions,
        AdditionGroupInfo[] additionGroups,
        UpgradeInfo[] upgrades,
        Revision[] dependencies)
    {
        m_typeDefinitionBytes = typeDefinitionBytes;
        m_typeDefinitions = typeDefinitions;
        m_additionGroups = additionGroups;
        m_upgrades = upgrades;
        m_dependencies = dependencies;
        // A removal is stored as an upgrade with function 0, so this lists the type of every
        // removal; a type removed at several revisions appears once per removal.
        m_typesToRemove = Array.ConvertAll(Array.FindAll(upgrades, upgrade => upgrade.UpgradeFn == 0), upgrade => upgrade.Revision.Type);
    }

    /// <summary>
    /// Tells whether a document at <paramref name="revision"/> has steps to take in this graph, up to its global
    /// version; <paramref name="request"/> is the revision they start from.
    /// </summary>
    public bool HasRequest(Revision revision, out Revision request)
    {
        request = revision;
        // Any upgrade or removal for the type counts, whatever revision it was registered at; the
        // request is the revision itself.
        return revision.Version < m_globalVersion && Array.Exists(m_upgrades, upgrade => upgrade.Revision.Type == revision.Type);
    }

    /// <summary>
    /// Gets the step that brings a type to the <paramref name="request"/>ed revision.
    /// </summary>
    public Edge GetEdge(Revision request)
    {
        // The step to version N is the upgrade registered at N - 1; a request for version 5 looks
        // up (Type, 4).
        var from = new Revision(request.Type, request.Version - 1);
        var index = Array.FindIndex(m_upgrades, upgrade => upgrade.Revision == from);
        if (index < 0)
            throw new MigrationException(MigrationErrorKind.DocumentVersionTooLow, $"The migration graph has no upgrade from {from} to version {request.Version}.");

        // The builder refuses a second upgrade for one revision, so at most one entry matches.
        return new Edge(request, m_upgrades[index].UpgradeFn);
    }

    public readonly unsafe struct Edge(Revision request, nint upgradeFn)
    {
        /// <summary>
        /// Runs the upgrade (a removal has none) and records the reached version on the type.
        /// </summary>
        public void Migration(Document document)
        {
            // 0 marks a removal, which only records the version.
            if (upgradeFn != 0)
                ((delegate*<Document, void>)upgradeFn)(document);
            // Written after the upgrade returns, so an upgrade that throws leaves the type at its
            // old local version.
            document.UpdateOrCreateTypeDefinition(request.Type).LocalVersion = request.Version;
        }
    }

    public sealed partial class Builder
    {
        /// <summary>
        /// Build marks the builder as built, so a second CreateGraph or Build call throws
        /// InvalidOperationException.
        /// </summary>
        public MigrationGraph CreateGraph(uint globalVersion)
        {
            var graph = Build();
            graph.m_globalVersion = globalVersion;
            return graph;
        }

        public readonly partial struct AdditionGroupRegistration
        {
            /// <summary>
            /// Lets AddType and WithDependency hand back a registration for the same group without
            /// adding another group, unlike the public constructor.
            /// </summary>
            AdditionGroupRegistration(Builder builder, int additionGroupIndex, int additionIndex)
            {
                m_builder = builder;
                m_additionGroupIndex = additionGroupIndex;
            }
        }
    }
}
