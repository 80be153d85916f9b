/*
 * Collects migrations keyed by a global version and applies them to a Document. Register appends
 * entries in any order, and the first Migrate or CreateLatestDocument call sorts them once by
 * ascending version and sets the lock flag. For each entry, Migrate reads the document's revision
 * for that version and asks the entry's lazily built graph whether it can reach it. If it can,
 * Migrate steps one version at a time through the graph's edges up to the entry's version, running
 * each edge's migration. It then runs the entry's own migration, and entries the graph cannot
 * reach are skipped.
 */
using System;
using System.Collections.Generic;
using Moon.Mellaren.DocModel;

namespace Moon.Mellaren.Migrations;

public sealed class MigrationJournal
{
    private readonly List<Entry>        m_versions = [];
    private          bool               m_locked   = false;

    public void Register(
        uint                           globalVersion,
        Action<MigrationGraph.Builder> graphBuildFn,
        Action<Document>               migration)
    {
        var entry = new Entry(globalVersion, graphBuildFn, migration);
        m_versions.Add(entry);
    }

    private sealed class Entry(
        uint                           globalVersion,
        Action<MigrationGraph.Builder> graphBuildFn,
        Action<Document>               migration)
    {
        public readonly uint             GlobalVersion = globalVersion;
        private readonly Action<MigrationGraph.Builder> m_graphBuildFn = graphBuildFn;
        public readonly  Action<Document>               Migration      = migration;

        private MigrationGraph m_graph;

        /// <summary>
        /// The builder callback runs only on the first call, and every later call returns the
        /// cached graph.
        /// </summary>
        public MigrationGraph GetGraph() { return m_graph ??= CreateGraph(); }

        private MigrationGraph CreateGraph()
        {
            var builder = new MigrationGraph.Builder();
            m_graphBuildFn(builder);
            return builder.CreateGraph(GlobalVersion);
        }
    }
    
    private void LockAndAssertNonEmpty()
    {
        // The count check comes before the lock flag, so an empty journal throws on every call.
        if(m_versions.Count == 0)
            throw new InvalidOperationException("No migrations have been registered");

        if(m_locked)
            return;

        // Entries registered as 3, 1, 2 then run in the order 1, 2, 3.
        m_versions.Sort((a, b) => a.GlobalVersion.CompareTo(b.GlobalVersion));
        m_locked = true;
    }

    public void Migrate(Document document)
    {
        LockAndAssertNonEmpty();

        for(int idx = 0, limit = m_versions.Count; idx < limit; ++idx) {
            var entry = m_versions[idx];

            var documentRevision = document.GetRevision(entry.GlobalVersion);
            var graph            = entry.GetGraph();

            if(!graph.HasRequest(documentRevision, out var reached))
                continue; //silently ignore

            // If the reached revision is at version 1 and the entry's version is 3, the loop
            // applies the edges for 2 and then 3.
            while(reached.Version != entry.GlobalVersion) {
                var request = new Revision(reached.Type, reached.Version + 1);

                var edge = graph.GetEdge(request);
                edge.Migration(document);

                reached = request;
            }

            entry.Migration(document);
        }
    }

    public Document CreateLatestDocument()
    {
        LockAndAssertNonEmpty();

        // A fresh default document is run through the same path as an existing one.
        var document = Document.CreateDefault16();
        Migrate(document);
        return document;
    }
}
