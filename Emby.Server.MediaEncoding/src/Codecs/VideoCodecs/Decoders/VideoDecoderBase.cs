/*
 * Base for video decoders: it decides whether a decoder can take an input stream, wires the
 * decoder into an ffmpeg command, and predicts the frame state that decoding produces.
 * SupportsInputStream turns a media stream into a demand list and passes it to the virtual
 * CheckTranscodingDemands, so subclass overrides such as the H.264 one add their checks on top of
 * the base limits. SetupVideoDecoder hands the work to a command generator.
 * CalcProcessingOutputState hands it to a behavior object, using the codec's own behavior when it
 * offers one.
 */
#nullable disable

#pragma warning disable CS1591, SA1402

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using MediaBrowser.Model.Entities;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders
{
    public abstract class VideoDecoderBase : VideoCodecBase
    {
        /// <summary>
        /// Cache for SupportedColorFormats. It is filled on first read from the ffmpeg decoder's
        /// pixel formats, or set directly by subclasses through the protected setter.
        /// </summary>
        private IReadOnlyList<ColorFormats> supportedColorFormats;

        /// <summary>
        /// Used both to list the supported color formats and, through the default command
        /// generator, as the decoder placed on the input stream.
        /// </summary>
        public abstract Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder();

        protected VideoDecoderBase(
            IVideoCodecCommands commandGenerator,
            IList<ProfileLevelInformation> profileAndLevelInformation,
            ICodecDeviceInfo codecDeviceInfo)
            : base(profileAndLevelInformation, codecDeviceInfo)
        {
            // A null generator falls back to the default one, which only attaches
            // CreateFfmpegDecoder's result to the input stream.
            CommandGenerator = commandGenerator ?? new VideoDecoderCommandsDefault();
        }

        public override CodecDirections Direction => CodecDirections.Decoder;

        public override IReadOnlyList<ColorFormats> SupportedColorFormats
        {
            get
            {
                // If CreateFfmpegDecoder returns null, the cache stays null and the decoder is
                // asked again on the next read.
                if (supportedColorFormats == null)
                {
                    var decoder = CreateFfmpegDecoder();
                    supportedColorFormats = decoder?.SupportedPixelFormats.Select(e => e.ColorFormat).ToList().AsReadOnly();
                }

                return supportedColorFormats;
            }

            protected set => supportedColorFormats = value;
        }

        public bool SupportsInputStream(MediaStream stream, ValidationLog log)
        {
            var inputDemand = DemandsBuilder.BuildVideoInputDemand(stream);
            var demands = new DemandsList(stream.AsVideoStream()) { inputDemand };
            return CheckTranscodingDemands(demands, log);
        }

        /// <summary>
        /// Software decoders accept every input here. Only hardware codecs are checked against the
        /// size, bitrate and color-format limits below, and the first failing limit writes a
        /// no-match entry and returns false. For example, with MaxWidth 4096 a 7680-wide frame is
        /// rejected. A 1920x1080 frame with a height alignment of 16 passes with only a debug note,
        /// because 1080 is not a multiple of 16.
        /// </summary>
        public virtual bool CheckTranscodingDemands(DemandsList demands, ValidationLog log)
        {
            if (!IsHardwareCodec)
            {
                return true;
            }

            var inputDemand = demands.Get<VideoInputDemand>();

            if (inputDemand == null)
            {
                log.AddNoMatch("No video input info supplied");
                return false;
            }

            if (inputDemand.VideoSize.HasValue)
            {
                var inputSize = inputDemand.VideoSize.Value;

                if (MaxWidth.HasValue && inputSize.Width > MaxWidth.Value)
                {
                    log.AddNoMatch(string.Format(CultureInfo.InvariantCulture, "Frame width ({0}) exceeds maximum supported width ({1})", inputSize.Width, MaxWidth));
                    return false;
                }

                if (MinWidth.HasValue && inputSize.Width < MinWidth.Value)
                {
                    log.AddNoMatch(string.Format(CultureInfo.InvariantCulture, "Frame width ({0}) is below minimum supported width ({1})", inputSize.Width, MinWidth));
                    return false;
                }

                // Misalignment is only logged at debug level and does not reject the stream;
                // CalcHwVideoSize in the hardware behavior rounds the size up instead.
                if (WidthAlignment.HasValue && inputSize.Width % WidthAlignment.Value != 0)
                {
                    log.AddDebug(string.Format(CultureInfo.InvariantCulture, "Frame width ({0}) does not meet alignment requirement ({1})", inputSize.Width, WidthAlignment));
                }

                if (MaxHeight.HasValue && inputSize.Height > MaxHeight.Value)
                {
                    log.AddNoMatch(string.Format(CultureInfo.InvariantCulture, "Frame height ({0}) exceeds maximum supported height ({1})", inputSize.Height, MaxHeight));
                    return false;
                }

                if (MinHeight.HasValue && inputSize.Height < MinHeight.Value)
                {
                    log.AddNoMatch(string.Format(CultureInfo.InvariantCulture, "Frame height ({0}) is below minimum supported height ({1})", inputSize.Height, MinHeight));
                    return false;
                }

                if (HeightAlignment.HasValue && inputSize.Height % HeightAlignment.Value != 0)
                {
                    log.AddDebug(string.Format(CultureInfo.InvariantCulture, "Frame height ({0}) does not meet alignment requirement ({1})", inputSize.Height, HeightAlignment));
                }
            }

            if (inputDemand.BitRate.HasValue)
            {
                if (MaxBitRate.HasValue && inputDemand.BitRate.Value > MaxBitRate.Value)
                {
                    log.AddNoMatch(string.Format(CultureInfo.InvariantCulture, "Bitrate ({0}) exceeds maximum supported rate ({1})", inputDemand.BitRate, MaxBitRate));
                    return false;
                }
            }

            // A null or empty required list skips this check, and so does a decoder with no known
            // color formats. Otherwise, one format shared by the two lists is enough to pass.
            if (inputDemand.RequiredColorFormat?.Count > 0)
            {
                if (SupportedColorFormats?.Count > 0 && !SupportedColorFormats.Any(e => inputDemand.RequiredColorFormat.Contains(e)))
                {
                    log.AddNoMatch(string.Format(CultureInfo.InvariantCulture, "The color format ({0}) is not supported)", string.Join(", ", inputDemand.RequiredColorFormat)));
                    return false;
                }
            }

            return true;
        }

        protected virtual IVideoCodecCommands CommandGenerator { get; }

        /// <summary>
        /// Automatic rotation is turned off on the input before the generator runs. A null
        /// generator makes setup report failure.
        /// </summary>
        public virtual bool SetupVideoDecoder(DemandsList demands, Ffmpeg.Model.FfmpegCommand command, Ffmpeg.Model.Input.InputStreamVideo inputStream, bool keepAtHardware)
        {
            inputStream.Options.autorotate = false;

            return CommandGenerator != null && CommandGenerator.SetupVideoDecoder(this, command, inputStream, keepAtHardware);
        }

        public VideoProcessingState CalcProcessingOutputState(Ffmpeg.Model.Input.InputStreamVideo inputStreamVideo, ValidationLog log, IBehaviorParameters behaviorParameters)
        {
            // Codecs that implement IHasVideoDecoderBehavior supply their own behavior. All others
            // get the default behavior, which copies format and size from the input stream.
            IVideoDecoderBehavior behavior = new VideoDecoderBehaviorDefault();

            if (this is IHasVideoDecoderBehavior hasDecodingBehavior)
            {
                behavior = hasDecodingBehavior.Behavior;
            }

            return behavior.CalcProcessingOutputState(this, inputStreamVideo, log, behaviorParameters);
        }
    }
}
