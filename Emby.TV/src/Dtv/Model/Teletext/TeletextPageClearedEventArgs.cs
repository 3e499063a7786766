/*
 * Event data naming a cleared teletext page by number, together with the Pts value given at
 * construction.
 */
using System;

namespace Emby.TV.Dtv.Model.Teletext
{
    public class TeletextPageClearedEventArgs : EventArgs
    {
        public TeletextPageClearedEventArgs(int pageNumber, ulong pts)
        {
            PageNumber = pageNumber;
            Pts = pts;
        }

        public int PageNumber { get; set; }

        public ulong Pts { get; set; }
    }
}
