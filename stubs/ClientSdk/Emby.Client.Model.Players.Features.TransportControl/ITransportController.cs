// Stand-in for the client app: a player's transport (play state, position, stop) as the app drives it.
using System.Collections.Generic;
using System.Threading.Tasks;
using Emby.Client.Model.Common;
using Emby.Client.Model.Interop.JS.Events;
using Emby.Client.Model.Players.Features;

namespace Emby.Client.Model.Players.Features.TransportControl
{
    public interface ITransportController : IPlayerFeature
    {
        event AsyncEventHandler<JsHostObjectEventArgs> Pause;

        event AsyncEventHandler<PlaybackStoppedEventArgs> Stopped;

        event AsyncEventHandler<PlaybackStartEventArgs> Started;

        event AsyncEventHandler<TimeUpdateEventArgs> TimeUpdate;

        event AsyncEventHandler<JsHostObjectEventArgs> Unpause;

        void pause();

        void unpause();

        void Seek(double positionMs);

        Task Stop(bool destroyPlayer);

        List<BufferedRange> GetBufferedRanges();

        List<BufferedRange> GetSeekableRanges();
    }
}
