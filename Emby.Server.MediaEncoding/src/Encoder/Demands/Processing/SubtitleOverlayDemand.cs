/*
 * Settings for overlaying an image-based subtitle: an external file and stream or an internal
 * index, plus the subtitle canvas and source video sizes.
 */
using Emby.Media.Model.Streams;
using Emby.Media.Model.Types;

namespace Emby.Server.MediaEncoding.Encoder.Demands.Processing;

public class SubtitleOverlayDemand : ProcessingDemandBase
{
    public string? ExternalSubtitlePath { get; set; }

    public Resolution? InputStreamCanvasSize { get; set; }

    public int InternalSubtitleStreamIndex { get; set; }

    public bool IsExternal { get; set; }

    public SubtitleStream? ExternalSubtitleStream { get; set; }

    public Resolution? SourceVideoSize { get; set; }
}
