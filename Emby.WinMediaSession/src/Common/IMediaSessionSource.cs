/*
 * Contract for the source a media session reads from: beyond transport control, it exposes play
 * state, the current item and media source, track skipping, a change event and image URL lookup.
 */
using System;
using System.Threading.Tasks;
using Emby.ApiClient.Model;
using Emby.Client.BasePlayer.Model;
using Emby.Client.Model.Players.Features.TransportControl;

namespace Emby.WinMediaSession.Common;

internal interface IMediaSessionSource : ITransportController
{
    event EventHandler<PlayStateEventArgs> StateChanged;
    PlayStateInfo PlayState();
    BaseItemDto CurrentItem();
    MediaSourceInfo CurrentMediaSource();
    void PreviousTrack();
    void NextTrack();
    Task<string> GetImageUrl(string serverId, string itemId, ImageOptions options);
}
