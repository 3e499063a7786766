/*
 * Event data carrying a list of teletext packets, stored as the reference passed in and settable
 * afterwards.
 */
using System;
using System.Collections.Generic;

namespace Emby.TV.Dtv.Model.Teletext
{
    public class TeletextPacketsReadyEventArgs : EventArgs
    {
        public TeletextPacketsReadyEventArgs(List<TeletextPacket> packets)
        {
            Packets = packets;
        }

        public List<TeletextPacket> Packets { get; set; }
    }
}
