// Stand-in for the server core: a live stream whose content is a list of finished segment files.
using System.Collections.Generic;

namespace MediaBrowser.Controller.Library
{
    public interface ISegmentedLiveStream
    {
        List<SegmentedStreamSegmentInfo> GetSegments();
    }
}
