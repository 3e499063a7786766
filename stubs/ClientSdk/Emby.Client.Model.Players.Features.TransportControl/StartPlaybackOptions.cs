// Stand-in for the client app: what the app asks a player to play, and from where.
using System;
using System.Collections.Generic;
using Emby.ApiClient.Model;

namespace Emby.Client.Model.Players.Features.TransportControl
{
    public class StartPlaybackOptions
    {
        public string Url { get; set; }

        public BaseItemDto Item { get; set; }

        public List<BaseItemDto> Items { get; set; }

        public MediaSourceInfo MediaSource { get; set; }

        public int StartIndex { get; set; }

        public long PlayerStartPositionTicks { get; set; }

        public long StartPositionTicks { get; set; }

        public bool Shuffle { get; set; }

        public bool IsSecondaryPlayback { get; set; }

        public bool IsHlsStream()
        {
            return Url != null && Url.Contains(".m3u8", StringComparison.OrdinalIgnoreCase);
        }
    }
}
