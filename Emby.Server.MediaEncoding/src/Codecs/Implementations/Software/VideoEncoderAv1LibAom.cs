/*
 * Describes libaom's AV1 software encoder to the encoding framework. It gives the display name,
 * the ffmpeg codec name, the six 8-bit and 10-bit YUV formats it accepts, and a factory for its
 * parameter object. The constructor passes the default software device, an empty AV1 profile-level
 * list and the nested command set to the base. The framework then asks CreateFfmpegEncoder for the
 * ffmpeg encoder object and uses the nested commands class to apply options. That class sets no
 * options, so the command keeps whatever other steps put on it.
 */
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common;
using Emby.Server.MediaEncoding.Codecs.Devices;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using System.Collections.Generic;
using System.Linq;
using AvcProfileWithLevel = Emby.Media.Model.Types.AvcProfileWithLevel;
using AvcProfileWithLevelList = Emby.Media.Model.Types.AvcProfileWithLevelList;
using Av1ProfileWithLevelList = Emby.Media.Model.Types.Av1ProfileWithLevelList;
using ColorFormats = Emby.Media.Model.Enums.ColorFormats;
using VideoEncoderBase = Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders.VideoEncoderBase;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.Software
{
    public class VideoEncoderAv1LibAom
        : VideoEncoderAv1Base
    {
        /// <summary>
        /// This array is static and shared by every instance. The constructor copies it with ToList
        /// before wrapping it, so SupportedColorFormats cannot be used to change this array.
        /// </summary>
        private static readonly ColorFormats[] ColorFormatList = new[]
        {
            ColorFormats.yuv420p, ColorFormats.yuv420p10,
            ColorFormats.yuv422p, ColorFormats.yuv422p10,
            ColorFormats.yuv444p, ColorFormats.yuv444p10
        };

        public VideoEncoderAv1LibAom()
            : base(
            SoftwareCodecDeviceInfo.Default,
            new Av1ProfileWithLevelList(),
            new Av1Commands())
        {
            Name = "libaom-av1";

            SupportedColorFormats = ColorFormatList.ToList().AsReadOnly();
        }

        public override Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder()
        {
            return new Ffmpeg.Lib.VideoEncoders.libaom_av1();
        }

        public override string FrameworkCodec => "libaom-av1";
        public override bool IsHardwareCodec => false;

        public override bool SupportsParameters => true;

        /// <summary>
        /// Returns a new parameter object on each call; the context argument is not read.
        /// </summary>
        public override EncoderParametersBase? CreateEncoderParameters(MediaBrowser.Controller.MediaEncoding.CodecParameterContext parameterContext) => new EncoderParametersAv1LibAom();

        /// <summary>
        /// The empty collection expression declares no compatible decoder frameworks.
        /// </summary>
        public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks => [];

        public sealed class Av1Commands
            : VideoEncoderCommandsAv1
        {
            public override bool SetEncoderParameters(
                FfmpegCommand command,
                VideoEncoderBase codecBase,
                EncoderParametersBase encoderParameters,
                DemandsList demands,
                VideoOutputDemand demand)
            {
                // Reports success without touching the command, the encoder, the parameters or the
                // demands.
                return true;
            }
        }
    }
}
