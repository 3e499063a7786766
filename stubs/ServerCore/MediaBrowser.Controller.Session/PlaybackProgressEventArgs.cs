// Stand-in for the server core: a playback start or progress event.
using System;
using System.Collections.Generic;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Session;

namespace MediaBrowser.Controller.Session
{
    public class PlaybackProgressEventArgs : EventArgs
    {
        public SessionInfo Session { get; set; }
        public PlaySessionInfo PlaySession { get; set; }
        public ProgressEvent EventName { get; set; }
        public long? PlaybackPositionTicks { get; set; }
        public bool IsPaused { get; set; }
        public string[] PlaylistItemIds { get; set; }
        public BaseItem Item { get; set; }
        public List<User> Users { get; set; } = new List<User>();
        public string DeviceName { get; set; }
    }
}
