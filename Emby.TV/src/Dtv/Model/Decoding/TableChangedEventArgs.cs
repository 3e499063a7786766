/*
 * Immutable event data for the adapter's table-change event: the table id, the PID it was decoded
 * on and a readable message, all fixed at construction.
 */
using System;
using Emby.TV.Dtv.Model.Tables;

namespace Emby.TV.Dtv.Model.Decoding
{
    public class TableChangedEventArgs : EventArgs
    {
        public TableChangedEventArgs(TableId tableId, ushort tablePid, string message)
        {
            TableId = tableId;
            TablePid = tablePid;
            Message = message;
        }

        public TableId TableId { get; }

        public ushort TablePid { get; }

        public string Message { get; }
    }
}
