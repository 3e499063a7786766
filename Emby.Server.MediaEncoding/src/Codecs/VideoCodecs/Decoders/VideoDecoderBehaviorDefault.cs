/*
 * Derives the frame state a decoder passes on from the probed input stream: pixel format, frame
 * size, and the uppercased key of the input's decoder as the previous step. Subclasses add
 * decoder-specific fields through the SetStateParams hook, which runs after these base fields are
 * set.
 */
#nullable disable

#pragma warning disable CS0162, SA1204, SA1402

using System;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders
{
    public class VideoDecoderBehaviorDefault : IVideoDecoderBehavior
    {
        public VideoProcessingState CalcProcessingOutputState(
            VideoDecoderBase videoDecoder,
            Ffmpeg.Model.Input.InputStreamVideo inputStreamVideo,
            ValidationLog log,
            IBehaviorParameters behaviorParameters)
        {
            // A missing wrapper or stream yields only a warning and a null state, so callers must
            // handle null.
            if (inputStreamVideo?.Stream == null)
            {
                log.AddWarning("{0}: No input video stream supplied", GetType().Name);

                return null;
            }

            var videoStream = inputStreamVideo.Stream;

            var colorFormat = videoStream.PixelFormat?.ColorFormat;
            // An unset format and the enum's default value both map to Unknown, so the state never
            // carries the default member.
            if (!colorFormat.HasValue || colorFormat.Value == default(ColorFormats))
            {
                colorFormat = ColorFormats.Unknown;
            }

            VideoProcessingState outputState = new()
            {
                PixelFormat = colorFormat.Value,
                VideoSize = videoStream.VideoSize,
                Previous = inputStreamVideo.Decoder?.Key?.ToUpperInvariant(),
            };

            SetStateParams(videoDecoder, inputStreamVideo, outputState, log);
            return outputState;
        }

        /// <summary>
        /// Empty here, so the default behavior adds nothing beyond the fields copied above.
        /// </summary>
        protected virtual void SetStateParams(
            VideoDecoderBase videoDecoder,
            Ffmpeg.Model.Input.InputStreamVideo inputStreamVideo,
            VideoProcessingState outputState,
            ValidationLog log)
        {
        }
    }
}
