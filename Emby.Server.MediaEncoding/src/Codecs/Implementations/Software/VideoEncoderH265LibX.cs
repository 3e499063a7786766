/*
 * Describes the x265 software HEVC encoder and maps a video output demand onto libx265 options of
 * an ffmpeg command. The class advertises six 8-bit and 10-bit YUV formats, ten presets from
 * ultrafast to placebo, a CRF range of 0 to 51, and Main and Main10 profiles up to level 6. Its
 * nested LibX264Commands class is handed to the base constructor. That class casts the parameters
 * to EncoderParametersH265LibX and the codec to this class, then writes profile, bitrate, frame
 * rate, preset and thread count onto the first output's first video stream. It writes no CRF value
 * and no pixel format.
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
using System.Globalization;
using System.Linq;
using VideoEncoderBase = Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders.VideoEncoderBase;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.Software
{
    public class VideoEncoderH265LibX
        : VideoEncoderHevcBase
    {
        private static readonly ColorFormats[] ColorFormatList = new[]
        {
            ColorFormats.yuv420p, ColorFormats.yuv420p10,
            ColorFormats.yuv422p, ColorFormats.yuv422p10,
            ColorFormats.yuv444p, ColorFormats.yuv444p10
        };

        public VideoEncoderH265LibX()
            : base(SoftwareCodecDeviceInfo.Default, new HevcProfileWithLevelList(ProfileLevelMap), new LibX264Commands())
        {
            Name = "x265";

            SupportedColorFormats = ColorFormatList.ToList().AsReadOnly();
        }

        /// <summary>
        /// PresetList builds a new list on each access, so every call returns a fresh read-only
        /// wrapper over ten presets.
        /// </summary>
        public override IReadOnlyList<HevcPresets> SupportedPresets => PresetList.AsReadOnly();

        /// <summary>
        /// Lower and upper bounds of the CRF range, 0 and 51. Both are virtual, so subclasses can
        /// narrow them.
        /// </summary>
        public virtual int? MinConstantRateFactor => 0;

        public virtual int? MaxConstantRateFactor => 51;

        public override Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder()
        {
            return new Ffmpeg.Lib.VideoEncoders.libx265();
        }

        public override string FrameworkCodec => "libx265";
        public override bool IsHardwareCodec => false;

        public override bool SupportsParameters => true;

        public override EncoderParametersBase? CreateEncoderParameters(MediaBrowser.Controller.MediaEncoding.CodecParameterContext parameterContext) => new EncoderParametersH265LibX();

        public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks => [];

        private static List<HevcPresets> PresetList =>
                new List<HevcPresets>()
                {
                    HevcPresets.ultrafast, HevcPresets.superfast,
                    HevcPresets.veryfast, HevcPresets.faster,
                    HevcPresets.fast, HevcPresets.medium,
                    HevcPresets.slow, HevcPresets.slower,
                    HevcPresets.veryslow, HevcPresets.placebo
                };

        /// <summary>
        /// A new list is built on each access. Both Main and Main10 top out at level 6.
        /// </summary>
        private static HevcProfileWithLevelList ProfileLevelMap
        {
            get
            {
                var list = new HevcProfileWithLevelList();

                list.Add(HevcProfiles.HevcProfileMain, HevcLevels.HevcLevel6);
                list.Add(HevcProfiles.HevcProfileMain10, HevcLevels.HevcLevel6);

                return list;
            }
        }

        public sealed class LibX264Commands
            : VideoEncoderCommandsHevc
        {
            public override bool SetEncoderParameters(
                FfmpegCommand command,
                VideoEncoderBase codecBase,
                EncoderParametersBase encoderParameters,
                DemandsList demands,
                VideoOutputDemand demand)
            {
                // These are hard casts. Parameters or an encoder object of any other type throw an
                // InvalidCastException.
                var parameters = (EncoderParametersH265LibX)encoderParameters;
                var ffOutput = command.Output0;
                var ffVideo = ffOutput.Video0;
                var ffEncoder = (Ffmpeg.Lib.VideoEncoders.libx265)ffVideo.Encoder;
                var ff = (VideoEncoderH265LibX)codecBase;


                // Profile
                var ffProfile = CalcProfile(ff, parameters, demand);

                if (ffProfile.HasValue)
                {
                    var profile = ffProfile.GetValue();

                    ffEncoder.profile = profile;
                }

                // Bit rate
                if (demand.RequestedBitRate.HasValue)
                {
                    // With a requested bitrate, the target, the maximum and the buffer are set
                    // together. For example, 6,000,000 bps gives bitrate and maxrate of 6,000,000
                    // and bufsize 12,000,000. Without a request, none of the three is set.
                    ffVideo.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                    ffVideo.Options.maxrate = demand.RequestedBitRate.Value.bps;
                    ffVideo.Options.bufsize = (int)(demand.RequestedBitRate.Value.bps * 2);
                }

                // FPS
                if (demand.RequestedFrameRate.HasValue)
                {
                    // Invariant culture keeps '.' as the decimal separator whatever the server
                    // locale.
                    ffVideo.Options.r = demand.RequestedFrameRate.Value.ToString(CultureInfo.InvariantCulture);
                }


                // The preset enum name becomes the option string; for example, HevcPresets.placebo
                // gives "placebo".
                ffEncoder.preset = parameters.Preset.ToString();

                // A null ThreadCount compares false here, so a null, zero or negative count leaves
                // threads unset.
                if (parameters.ThreadCount > 0)
                {
                    ffVideo.Options.threads = parameters.ThreadCount.Value;
                }

                return true;
            }
        }
    }
}
