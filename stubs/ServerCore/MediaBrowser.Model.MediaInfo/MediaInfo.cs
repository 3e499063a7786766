// Stand-in for the server core: what probing a media source found.
using MediaBrowser.Model.Dto;

namespace MediaBrowser.Model.MediaInfo
{
    public class MediaInfo : MediaSourceInfo
    {
    }
}
