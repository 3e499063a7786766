using Emby.Ffmpeg.Model;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines;

/// <summary>
/// Sets up the video of a command: decoder, processing filters and encoder.
/// </summary>
public interface IPipelineBuilder
{
    /// <summary>
    /// The closed captions split off the video, when the demands asked for them.
    /// </summary>
    ClosedCaptionSource ClosedCaptionSource { get; }

    void SetupVideoPipeline(DemandsList demands, FfmpegCommand command, ConfiguredVideoDecoder videoDecoder, ConfiguredVideoEncoder videoEncoder);
}
