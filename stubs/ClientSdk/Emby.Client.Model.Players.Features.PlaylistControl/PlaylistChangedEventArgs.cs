// Stand-in for the client app: the play queue as it now stands.
using System.Collections.Generic;
using Emby.ApiClient.Model;
using Emby.Client.Model.Interop.JS.Events;

namespace Emby.Client.Model.Players.Features.PlaylistControl
{
    public class PlaylistChangedEventArgs : JsHostObjectEventArgs
    {
        public PlaylistChangedEventArgs(List<BaseItemDto> items)
        {
            Items = items;
        }

        public List<BaseItemDto> Items { get; }
    }
}
