using System.Linq;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.FilterGraph;
using Emby.Ffmpeg.Model.Interfaces;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;

/// <summary>
/// The closed captions that a splitcc filter splits off the video, as a subtitle stream source.
/// </summary>
public sealed class ClosedCaptionSource : ISubtitleStreamSource
{
    public ClosedCaptionSource(FilterInstance<splitcc> filterInstance)
    {
        FilterInstance = filterInstance;
        SubtitleOutput = filterInstance.Outputs.OfType<ISubtitleStreamSource>().First();
    }

    public FilterInstance<splitcc> FilterInstance { get; }

    /// <summary>
    /// The splitter's subtitle output pin, which the filter graph links.
    /// </summary>
    public ISubtitleStreamSource SubtitleOutput { get; }

    public string SourceLabel => SubtitleOutput.SourceLabel;
}
