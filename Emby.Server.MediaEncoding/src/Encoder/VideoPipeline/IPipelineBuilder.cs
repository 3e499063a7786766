/*
 * Contract for building the video pipeline of an ffmpeg command from the processing demands and
 * the configured video decoder and encoder.
 */
using Emby.Ffmpeg.Model;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Encoder.Demands;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline;

public interface IPipelineBuilder
{
    void SetupVideoPipeline(DemandsList demands,
                           FfmpegCommand command,
                           ConfiguredVideoDecoder videoDecoder,
                           ConfiguredVideoEncoder videoEncoder);
}
