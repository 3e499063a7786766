namespace Emby.TV.TsProcessor.Hls;

/// <summary>
/// Used by <see cref="HlsSegmentHub"/> enabled blocks to access their underlying <see cref="HlsSegmentHub"/>.
/// </summary>
public interface IHasHlsSegmentHub
{
    /// <summary>
    /// The hub instance behind this block; nothing here says whether it can be null.
    /// </summary>
    HlsSegmentHub SegmentHub { get; }
}
