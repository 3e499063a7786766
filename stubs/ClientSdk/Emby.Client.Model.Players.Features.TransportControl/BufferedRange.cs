// Stand-in for the client app: a buffered or seekable range of a stream.
using System;

namespace Emby.Client.Model.Players.Features.TransportControl
{
    public class BufferedRange
    {
        public BufferedRange(TimeSpan start, TimeSpan end)
        {
            Start = start;
            End = end;
        }

        public TimeSpan Start { get; }

        public TimeSpan End { get; }
    }
}
