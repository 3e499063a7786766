// Stand-in for the client app: a player's volume and mute.
using Emby.Client.Model.Common;

namespace Emby.Client.Model.Players.Features.VolumeControl
{
    public interface IVolumeController : IPlayerFeature
    {
        event AsyncEventHandler<VolumeChangeEventArgs> VolumeChange;

        int GetVolume();

        bool IsMuted();

        void SetMute(bool mute);

        void SetVolume(int vol);

        void VolumeDown();

        void VolumeUp();
    }
}
