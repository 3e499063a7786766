// Stand-in for the client app: a player's position and duration update, in ticks.
using System.Collections.Generic;
using Emby.Client.Model.Interop.JS.Events;

namespace Emby.Client.Model.Players.Features.TransportControl
{
    public class TimeUpdateEventArgs : JsHostObjectEventArgs
    {
        public TimeUpdateEventArgs(long positionTicks, long durationTicks, List<BufferedRange> bufferedRanges)
        {
            PositionTicks = positionTicks;
            DurationTicks = durationTicks;
            BufferedRanges = bufferedRanges;
        }

        public long PositionTicks { get; }

        public long DurationTicks { get; }

        public List<BufferedRange> BufferedRanges { get; }
    }
}
