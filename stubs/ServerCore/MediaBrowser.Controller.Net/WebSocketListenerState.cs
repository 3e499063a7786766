// Stand-in for the server core: the subscription of one connection to a web socket listener.
using System;

namespace MediaBrowser.Controller.Net
{
    public class WebSocketListenerState
    {
        public DateTimeOffset DateLastSendUtc { get; set; }

        public long InitialDelayMs { get; set; }

        public long IntervalMs { get; set; }
    }
}
