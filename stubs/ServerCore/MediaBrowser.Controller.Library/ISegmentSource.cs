// Stand-in for the server core: a live stream that is cut into segments of a fixed duration.
using System;

namespace MediaBrowser.Controller.Library
{
    public interface ISegmentSource
    {
        TimeSpan SegmentDuration { get; }
    }
}
