/*
 * Stores the common header fields of a long-form table as settable properties, plus a descriptor
 * list. Clone starts from MemberwiseClone, which copies field values, then gives the copy a new
 * Descriptors list, so adding to or removing from one table's list leaves the other unchanged,
 * though the Descriptor objects stay shared; derived tables override Clone for their own lists.
 */
using System.Collections.Generic;
using System.Linq;
using Emby.TV.Dtv.Model.Descriptors;

namespace Emby.TV.Dtv.Model.Tables
{
    /// <summary>The fields that every long-form PSI/SI table carries.</summary>
    public abstract class TableBase : ITable
    {
        public ushort Pid { get; set; }

        public byte PointerField { get; set; }

        public short SectionLength { get; set; }

        public TableId TableId { get; set; }

        public ushort TableIdExtension { get; set; }

        public byte VersionNumber { get; set; }

        public bool IsCurrent { get; set; }

        public byte SectionNumber { get; set; }

        public byte LastSectionNumber { get; set; }

        public List<Descriptor> Descriptors { get; set; } = new List<Descriptor>();

        /// <summary>A copy whose lists can change without changing this table.</summary>
        public virtual object Clone()
        {
            var clone = (TableBase)MemberwiseClone();
            clone.Descriptors = Descriptors.ToList();
            return clone;
        }
    }
}
