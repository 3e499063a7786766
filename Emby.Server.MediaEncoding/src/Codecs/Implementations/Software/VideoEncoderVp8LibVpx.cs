/*
 * Registers a VP8 encoder that runs libvpx on the shared CPU device. When a command is built,
 * LibVpxCommands casts the stream's encoder to libvpx and writes fixed quality options first, then
 * adds bit rate and frame rate only when the output demand requests them.
 */
using System.Collections.Generic;
using System.Globalization;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Model;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Devices;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using VideoEncoderBase = Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders.VideoEncoderBase;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.Software
{
    /// <summary>
    /// VP8 encoder on libvpx, in the form of the other software encoders (the older copy in
    /// Codecs/Software builds option strings). It takes no tunable parameters: quality good at
    /// speed 16, 8 slices, crf 10 within quantizers 0 to 50, profile 0.
    /// </summary>
    public sealed class VideoEncoderVp8LibVpx : VideoEncoderVp8Base
    {
        /// <summary>
        /// Written into every command this encoder builds; there are no encoder parameters to
        /// override it, so changing this constant changes all VP8 output from this class.
        /// </summary>
        private const int ConstantRateFactor = 10;

        public VideoEncoderVp8LibVpx()
            : base(SoftwareCodecDeviceInfo.Default, new Vp8ProfileWithLevelList { new Vp8ProfileWithLevel(Vp8Profiles.Vp8Profile0, Vp8Levels.Vp8levelDefault) }, new LibVpxCommands())
        {
            Name = "libvpx VP8";

            // yuva420p lets a source with an alpha channel be encoded.
            SupportedColorFormats = new List<ColorFormats> { ColorFormats.yuv420p, ColorFormats.yuva420p }.AsReadOnly();
        }

        public override string FrameworkCodec => "libvpx";

        public override bool IsHardwareCodec => false;

        /// <summary>
        /// False matches CreateEncoderParameters returning null, and LibVpxCommands never reads its
        /// encoderParameters argument.
        /// </summary>
        public override bool SupportsParameters => false;

        public override Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder() => new libvpx();

        public override EncoderParametersBase? CreateEncoderParameters(MediaBrowser.Controller.MediaEncoding.CodecParameterContext parameterContext) => null;

        public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks => [];

        public sealed class LibVpxCommands : VideoEncoderCommandsVp8
        {
            public override bool SetEncoderParameters(FfmpegCommand command, VideoEncoderBase codecBase, EncoderParametersBase encoderParameters, DemandsList demands, VideoOutputDemand demand)
            {
                var ffVideo = command.Output0.Video0;
                // The cast needs the stream's encoder to be a libvpx instance, such as the one
                // CreateFfmpegEncoder returns; any other encoder type throws InvalidCastException.
                var encoder = (libvpx)ffVideo.Encoder;
                encoder.quality = libvpx.qualityEnum.good;
                encoder.speed = 16;
                encoder.crf = ConstantRateFactor;
                ffVideo.Options.profile = "0";
                ffVideo.Options.slices = 8;
                ffVideo.Options.qmin = 0;
                ffVideo.Options.qmax = 50;

                // Target and maximum rate are equal with a two-second buffer.
                if (demand.RequestedBitRate.HasValue)
                {
                    ffVideo.Options.maxrate = demand.RequestedBitRate.Value.bps;
                    // Doubling the rate gives the buffer size, so 2,000,000 bps gives 4,000,000.
                    // The result is cast to int, which cannot hold values for rates above
                    // 1,073,741,823 bps.
                    ffVideo.Options.bufsize = (int)(demand.RequestedBitRate.Value.bps * 2);
                    ffVideo.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                }

                if (demand.RequestedFrameRate.HasValue)
                {
                    // Invariant culture writes the rate as 23.976 rather than 23,976 on servers
                    // whose locale uses a comma as the decimal mark.
                    ffVideo.Options.r = demand.RequestedFrameRate.Value.ToString(CultureInfo.InvariantCulture);
                }

                // Always reports success, because no step in this method returns false.
                return true;
            }
        }
    }
}
