using System.Collections.Generic;
using System.Linq;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Descriptors.Interfaces;

namespace Emby.TV.Dtv.Model.Tables.MasterGuide
{
    /// <summary>The ATSC master guide table: the PIDs of the other PSIP tables.</summary>
    public class MasterGuideTable : IHasDescriptors
    {
        public byte VersionNumber { get; set; }

        public bool IsCurrent { get; set; }

        public byte ProtocolVersion { get; set; }

        public ushort TableDefinitionCount { get; set; }

        /// <summary>Table references by table type.</summary>
        public Dictionary<ushort, MasterGuideTableRef> Items { get; } = new Dictionary<ushort, MasterGuideTableRef>();

        public List<Descriptor> Descriptors { get; set; } = new List<Descriptor>();

        /// <summary>PIDs of EIT-0 to EIT-127 (table types 0x100 to 0x17F).</summary>
        public HashSet<ushort> EitPids => Items.Values.Where(i => i.TableType >= 0x100 && i.TableType <= 0x17F).Select(i => i.TablePid).ToHashSet();

        /// <summary>PIDs of channel ETT and event ETT-0 to ETT-127 (table types 4 and 0x200 to 0x27F).</summary>
        public HashSet<ushort> EttPids => Items.Values.Where(i => i.TableType == 4 || (i.TableType >= 0x200 && i.TableType <= 0x27F)).Select(i => i.TablePid).ToHashSet();
    }
}
