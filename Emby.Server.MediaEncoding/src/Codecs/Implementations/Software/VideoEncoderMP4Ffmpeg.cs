/*
 * Describes ffmpeg's built-in MPEG-4 Part 2 encoder and fills its options on an ffmpeg command. It
 * takes no parameter object: SupportsParameters is false and CreateEncoderParameters returns null.
 * The nested commands class never reads encoderParameters. It first sets fixed quality options on
 * the first output's first video stream, then adds bitrate and frame-rate settings only when the
 * demand requests them.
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
using System.Globalization;
using VideoMediaTypes = Emby.Media.Model.Enums.VideoMediaTypes;
using VideoEncoderBase = Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders.VideoEncoderBase;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.Software
{
    public sealed class VideoEncoderMP4Ffmpeg
        : VideoEncoderMP4Base
    {
        public VideoEncoderMP4Ffmpeg()
            : base(SoftwareCodecDeviceInfo.Default, new Mpeg4ProfileWithLevelList(), new FfMp4Commands())
        {
            Name = "MPEG-4 part 2";
        }

        public override string FrameworkCodec => "mpeg4";

        public override Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder()
        {
            return new Ffmpeg.Lib.VideoEncoders.mpeg4();
        }

        public override bool IsHardwareCodec => false;

        /// <summary>
        /// False together with the null factory below, so SetEncoderParameters receives no
        /// parameter object to use.
        /// </summary>
        public override bool SupportsParameters => false;

        public override EncoderParametersBase? CreateEncoderParameters(MediaBrowser.Controller.MediaEncoding.CodecParameterContext parameterContext) => null;

        public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks => [];

        public sealed class FfMp4Commands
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

                // Sets fixed quality options that apply to every demand. These are rate-distortion
                // macroblock decision, four motion vectors per macroblock (mv4), advanced intra
                // coding (aic), trellis quantization level 2, chroma in full-pel and sub-pel
                // motion comparisons, and two B-frames.
                ffVideo.Options.mbd = OptionsVideoOutput.mbdEnum.rd;
                ffVideo.Options.flags = OptionsVideoOutput.flagsEnum.mv4 | OptionsVideoOutput.flagsEnum.aic;
                ffVideo.Options.trellis = 2;
                ffVideo.Options.cmp = OptionsVideoOutput.cmpEnum.chroma;
                ffVideo.Options.subcmp = OptionsVideoOutput.subcmpEnum.chroma;
                ffVideo.Options.BFrameCount = 2;


                // The target, the maximum and the buffer are set together. For example, 2,000,000
                // bps gives bitrate and maxrate of 2,000,000 and bufsize 4,000,000.
                if (demand.RequestedBitRate.HasValue)
                {
                    ffVideo.Options.maxrate = demand.RequestedBitRate.Value.bps;
                    ffVideo.Options.bufsize = (int)(demand.RequestedBitRate.Value.bps * 2);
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
