/*
 * Event data carrying one TeletextPage reference, stored exactly as passed in.
 */
using System;

namespace Emby.TV.Dtv.Model.Teletext
{
    public class TeletextPageReadyEventArgs : EventArgs
    {
        public TeletextPageReadyEventArgs(TeletextPage page)
        {
            Page = page;
        }

        public TeletextPage Page { get; set; }
    }
}
