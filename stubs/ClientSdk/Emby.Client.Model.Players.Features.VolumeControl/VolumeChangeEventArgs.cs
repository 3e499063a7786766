// Stand-in for the client app: a change of a player's volume (percent) or mute.
using Emby.Client.Model.Interop.JS.Events;

namespace Emby.Client.Model.Players.Features.VolumeControl
{
    public class VolumeChangeEventArgs : JsHostObjectEventArgs
    {
        public VolumeChangeEventArgs(int volume, bool isMuted)
        {
            Volume = volume;
            IsMuted = isMuted;
        }

        public int Volume { get; }

        public bool IsMuted { get; }
    }
}
