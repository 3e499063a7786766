using Emby.Ffmpeg.Model.Input;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Server.MediaEncoding.Codecs.Common.Interfaces
{
    /// <summary>
    /// Works out the frames (format, size, hardware context) that a decoder hands on.
    /// </summary>
    public interface IVideoDecoderBehavior
    {
        VideoProcessingState CalcProcessingOutputState(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo, ValidationLog log, IBehaviorParameters behaviorParameters);
    }
}
