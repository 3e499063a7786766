/*
 * A PAT holding its transport stream id and PMT PID map; the constructor fixes TableId to PAT, and
 * Clone gives the copy its own map so changing either map leaves the other alone.
 */
using System.Collections.Generic;

namespace Emby.TV.Dtv.Model.Tables.ProgramAssociation
{
    public class ProgramAssociationTable : TableBase
    {
        public ProgramAssociationTable()
        {
            TableId = TableId.PAT;
        }

        public ushort TransportStreamId { get; set; }

        /// <summary>PMT PID to program number; program 0 points at the NIT PID.</summary>
        public Dictionary<ushort, ushort> PidProgramNumberMap { get; set; } = new Dictionary<ushort, ushort>();

        public override object Clone()
        {
            var clone = (ProgramAssociationTable)base.Clone();
            clone.PidProgramNumberMap = new Dictionary<ushort, ushort>(PidProgramNumberMap);
            return clone;
        }
    }
}
