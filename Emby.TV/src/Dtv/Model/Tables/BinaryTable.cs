using System.Collections.Generic;
using Emby.TV.Dtv.Model.Sections;

namespace Emby.TV.Dtv.Model.Tables
{
    /// <summary>All sections of one table version, in section number order, as read from a PID.</summary>
    public class BinaryTable
    {
        public BinaryTable(ushort sourcePid, List<Section> sections)
        {
            SourcePid = sourcePid;
            Sections = sections;
        }

        public ushort SourcePid { get; }

        /// <summary>The ID of the packet that completed the table.</summary>
        public long LastPacketId { get; set; }

        public List<Section> Sections { get; }

        public TableId TableId => (TableId)Sections[0].TableId;

        public ushort TableIdExtension => Sections[0].TableIdExtension;

        public byte Version => Sections[0].Version;
    }
}
