/*
 * Describes ffmpeg's msmpeg4 encoder, the Microsoft MPEG-4 variant 3, and takes no parameter
 * object. It reports msmpeg4v3 as its media type. The nested commands class sets rate-distortion
 * macroblock decision on the first output's first video stream. It passes through the requested
 * bitrate and frame rate only when they are present.
 */
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common;
using Emby.Server.MediaEncoding.Codecs.Devices;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using System.Collections.Generic;
using VideoMediaTypes = Emby.Media.Model.Enums.VideoMediaTypes;
using VideoEncoderBase = Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders.VideoEncoderBase;
using System.Globalization;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.Software
{
    public sealed class VideoEncoderMP4MsMpeg4
        : VideoEncoderMP4Base
    {
        /// <summary>
        /// Uses the same profile-level list type as the plain MPEG-4 encoder; the display name is
        /// set inline.
        /// </summary>
        public VideoEncoderMP4MsMpeg4()
            : base(SoftwareCodecDeviceInfo.Default, new Mpeg4ProfileWithLevelList(), new FfMp4MsMpeg4Commands())
        { Name = "MPEG-4 part 2 (MS Variant 3)"; }

        public override Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder()
        {
            return new Ffmpeg.Lib.VideoEncoders.msmpeg4();
        }

        /// <summary>
        /// This override makes the entry report msmpeg4v3 as its media type.
        /// </summary>
        public override VideoMediaTypes VideoMediaType => VideoMediaTypes.msmpeg4v3;

        public override string FrameworkCodec => "msmpeg4";

        public override bool SupportsParameters => false;

        /// <summary>
        /// Returns null, matching SupportsParameters being false; the commands class never reads
        /// the parameters.
        /// </summary>
        public override EncoderParametersBase? CreateEncoderParameters(MediaBrowser.Controller.MediaEncoding.CodecParameterContext parameterContext) => null;

        public override bool IsHardwareCodec => false;

        public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks => [];

        public sealed class FfMp4MsMpeg4Commands
            : VideoEncoderCommandsMP4
        {
            public override bool SetEncoderParameters(
                FfmpegCommand command,
                VideoEncoderBase codecBase,
                EncoderParametersBase encoderParameters,
                DemandsList demands,
                VideoOutputDemand demand)
            {
                var ffOutput = command.Output0;
                var ffVideo = ffOutput.Video0;

                // Only macroblock decision is set. None of the mv4, aic, trellis, comparison or
                // B-frame settings of the mpeg4 entry are applied here.
                ffVideo.Options.mbd = OptionsVideoOutput.mbdEnum.rd;

                // Only the target bitrate is written. No maxrate or bufsize is configured, so a
                // 2,000,000 bps request sets just a 2,000,000 target.
                if (demand.RequestedBitRate.HasValue)
                {
                    ffVideo.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                }

                if (demand.RequestedFrameRate.HasValue)
                {
                    // Invariant culture keeps '.' as the decimal separator whatever the server
                    // locale.
                    ffVideo.Options.r = demand.RequestedFrameRate.Value.ToString(CultureInfo.InvariantCulture);
                }

                return true;
            }
        }
    }
}
