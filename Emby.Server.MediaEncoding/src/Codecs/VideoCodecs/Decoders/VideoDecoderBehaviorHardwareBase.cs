/*
 * Base for hardware decoder behaviors: it routes the state hook into the abstract CalcHwState,
 * which each hardware behavior must implement. It also offers a helper that computes the padded
 * frame size a hardware decoder works with.
 */
#nullable disable

#pragma warning disable CS1591

using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders
{
    public abstract class VideoDecoderBehaviorHardwareBase : VideoDecoderBehaviorDefault
    {
        protected abstract void CalcHwState(
            VideoDecoderBase videoDecoder,
            Ffmpeg.Model.Input.InputStreamVideo inputStreamVideo,
            VideoProcessingState outputState,
            ValidationLog log);

        /// <summary>
        /// Sealed so that hardware behaviors cannot bypass CalcHwState by overriding the hook
        /// directly.
        /// </summary>
        protected sealed override void SetStateParams(
            VideoDecoderBase videoDecoder,
            Ffmpeg.Model.Input.InputStreamVideo inputStreamVideo,
            VideoProcessingState outputState,
            ValidationLog log)
        {
            CalcHwState(videoDecoder, inputStreamVideo, outputState, log);
        }

        protected virtual void CalcHwVideoSize(
            VideoDecoderBase videoDecoder,
            Ffmpeg.Model.Input.InputStreamVideo inputStreamVideo,
            VideoProcessingState outputState)
        {
            var videoStream = inputStreamVideo.Stream;

            // A null size makes the lifted comparison false and leaves HwVideoSize unset. A
            // missing alignment counts as 1, which leaves that dimension unchanged.
            if (videoStream.VideoSize > default(Resolution))
            {
                outputState.HwVideoSize = new Resolution(
                    AlignInt(videoStream.VideoSize.Value.Width, videoDecoder.WidthAlignment.GetValueOrDefault(1)),
                    AlignInt(videoStream.VideoSize.Value.Height, videoDecoder.HeightAlignment.GetValueOrDefault(1)));
            }
        }

        /// <summary>
        /// Rounds input up to the next multiple of alignment. For 1080 with 16 the remainder is 8,
        /// so the result is 1080 - 8 + 16 = 1088, while 1920 stays 1920. The alignment must be
        /// nonzero, or the modulo throws.
        /// </summary>
        protected int AlignInt(int input, int alignment)
        {
            var divider = input % alignment;

            if (divider > 0)
            {
                input = input - divider + alignment;
            }

            return input;
        }
    }
}
