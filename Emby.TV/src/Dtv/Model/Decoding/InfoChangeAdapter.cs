using System;
using Emby.TV.Dtv.Model.Tables;

namespace Emby.TV.Dtv.Model.Decoding
{
    /// <summary>Tells the listeners of a decoding context that a table was decoded anew.</summary>
    public class InfoChangeAdapter
    {
        public event EventHandler<TableChangedEventArgs> TableChangeDetected;

        public void OnTableChanged(object sender, TableId tableId, ushort tablePid, string message)
        {
            TableChangeDetected?.Invoke(sender, new TableChangedEventArgs(tableId, tablePid, message));
        }
    }
}
