/*
 * One master guide entry: a table type and the PID carrying it, which MasterGuideTable filters by
 * type range to build its EIT and ETT PID sets.
 */
using System.Collections.Generic;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Descriptors.Interfaces;

namespace Emby.TV.Dtv.Model.Tables.MasterGuide
{
    public class MasterGuideTableRef : IHasDescriptors
    {
        public ushort TableType { get; set; }

        public ushort TablePid { get; set; }

        public byte TableTypeVersion { get; set; }

        public uint NumberBytes { get; set; }

        public List<Descriptor> Descriptors { get; set; } = new List<Descriptor>();
    }
}
