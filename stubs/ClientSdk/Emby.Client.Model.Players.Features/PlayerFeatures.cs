// Stand-in for the client app: the capabilities a player advertises.
using System;

namespace Emby.Client.Model.Players.Features
{
    [Flags]
    public enum PlayerFeatures
    {
        VolumeControl = 1,
        TransportControl = 2,
        PlaybackRateControl = 4
    }
}
