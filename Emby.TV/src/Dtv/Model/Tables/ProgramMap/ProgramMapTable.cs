/*
 * A PMT whose program number is stored in the inherited table id extension, so setting either
 * changes both; Clone gives the copy a new EsStreams list holding the same EsInfo objects.
 */
using System.Collections.Generic;
using System.Linq;

namespace Emby.TV.Dtv.Model.Tables.ProgramMap
{
    public class ProgramMapTable : TableBase
    {
        public ProgramMapTable()
        {
            TableId = TableId.PMT;
        }

        public ushort ProgramNumber
        {
            get => TableIdExtension;
            set => TableIdExtension = value;
        }

        public ushort PcrPid { get; set; }

        public List<EsInfo> EsStreams { get; set; } = new List<EsInfo>();

        public override object Clone()
        {
            var clone = (ProgramMapTable)base.Clone();
            clone.EsStreams = EsStreams.ToList();
            return clone;
        }
    }
}
