/*
 * Collects the GUIDs of types that failed a metadata comparison into three lists: missing,
 * incompatible, and needing migration. Each report method skips a GUID already in its list, and
 * IsCompatible holds only while all three lists are empty. The span properties return ToArray
 * copies, so later reports do not change spans already handed out. A default-initialized instance
 * has null lists, so instances must come from the parameterless constructor.
 */
using System;
using System.Collections.Generic;

namespace Moon.Mellaren.Util
{
    public struct MetadataCompatibilityReport
    {
        List<Guid> m_missingTypes; // not found in the metadata
        List<Guid> m_incompatibleTypes; // have found compatible names, but not the declared type by it.
        List<Guid> m_typesRequiringMigration; // are compatible, but can't be accepted as is.

        public MetadataCompatibilityReport()
        {
            m_missingTypes = new List<Guid>();
            m_incompatibleTypes = new List<Guid>();
            m_typesRequiringMigration = new List<Guid>();
        }

        public readonly bool IsCompatible => m_missingTypes.Count == 0 && m_incompatibleTypes.Count == 0 && m_typesRequiringMigration.Count == 0;
        public readonly ReadOnlySpan<Guid> MissingTypes => m_missingTypes.ToArray();
        public readonly ReadOnlySpan<Guid> IncompatibleTypes => m_incompatibleTypes.ToArray();
        public readonly ReadOnlySpan<Guid> TypesRequiringMigration => m_typesRequiringMigration.ToArray();

        public void ReportNotFound(Guid typeGuid)
        {
            // IndexOf is a linear scan, so each report costs time proportional to the list's size;
            // duplicates are dropped rather than counted.
            if (m_missingTypes.IndexOf(typeGuid) == -1)
            {
                m_missingTypes.Add(typeGuid);
            }
        }

        public void ReportIncompatible(Guid typeGuid)
        {
            if (m_incompatibleTypes.IndexOf(typeGuid) == -1)
            {
                m_incompatibleTypes.Add(typeGuid);
            }
        }

        public void ReportMigrationRequired(Guid typeGuid)
        {
            if (m_typesRequiringMigration.IndexOf(typeGuid) == -1)
            {
                m_typesRequiringMigration.Add(typeGuid);
            }
        }
    }
}
