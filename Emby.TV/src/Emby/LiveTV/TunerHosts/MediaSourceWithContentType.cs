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
        // ContentType is copied only from another MediaSourceWithContentType; otherwise it stays
        // null.
        if (clone is MediaSourceWithContentType clone2)
        {
            ContentType = clone2.ContentType;
            IsSegmentedHls = clone2.IsSegmentedHls;
        }
    }

    public string? ContentType { get; set; }

    public bool IsSegmentedHls { get; set; }
}
