using MediaBrowser.Model.Dto;

namespace Emby.LiveTV.TunerHosts;

public sealed class MediaSourceWithContentType : MediaSourceInfo
{
    public MediaSourceWithContentType()
    {
    }

    public MediaSourceWithContentType(MediaSourceInfo clone)
        : base(clone)
    {
        // ContentType and IsSegmentedHls are copied only from another MediaSourceWithContentType;
        // otherwise they stay null and false.
        if (clone is MediaSourceWithContentType withContentType)
        {
            ContentType = withContentType.ContentType;
            IsSegmentedHls = withContentType.IsSegmentedHls;
        }
    }

    public string? ContentType { get; set; }

    public bool IsSegmentedHls { get; set; }
}
