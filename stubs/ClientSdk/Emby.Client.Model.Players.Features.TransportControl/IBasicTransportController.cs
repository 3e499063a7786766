// Stand-in for the client app: the transport calls of a player that plays by itself (play, time, pause toggle).
using System.Threading.Tasks;

namespace Emby.Client.Model.Players.Features.TransportControl
{
    public interface IBasicTransportController
    {
        Task Play(StartPlaybackOptions options);

        long CurrentTime(long? newTime = null);

        long Duration();

        bool Paused();

        void PlayPause();

        bool Seekable();

        void SeekRelative(double deltaMs);
    }
}
