/*
 * Describes the x264 software H.264 encoder and turns a video output demand into libx264 options
 * on an ffmpeg command. The encoder class supplies its name, codec, three 8-bit color formats,
 * presets from ultrafast to slower, a CRF range of 0 to 51, and a profile map that caps every
 * profile at level 4.2. At encode time the nested commands class casts the parameter object to
 * EncoderParametersH264LibX and the codec to this class. It then writes profile, rate control,
 * frame rate, preset, extra x264 options, thread count and pixel format onto the first output's
 * first video stream.
 */
using Emby.Ffmpeg.Lib.Options;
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
using AvcProfileWithLevel = Emby.Media.Model.Types.AvcProfileWithLevel;
using AvcProfileWithLevelList = Emby.Media.Model.Types.AvcProfileWithLevelList;
using ColorFormats = Emby.Media.Model.Enums.ColorFormats;
using VideoEncoderBase = Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders.VideoEncoderBase;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.Software
{
    public class VideoEncoderH264LibX
        : VideoEncoderH264Base
    {
        private static readonly ColorFormats[] ColorFormatList = new[]
        {
            ColorFormats.yuv420p,
            ColorFormats.yuv422p,
            ColorFormats.yuv444p
        };


        public VideoEncoderH264LibX()
            : base(
            SoftwareCodecDeviceInfo.Default,
            new AvcProfileWithLevelList(ProfileLevelMap),
            new LibX264Commands())
        {
            Name = "x264";

            SupportedColorFormats = ColorFormatList.ToList().AsReadOnly();
        }

        /// <summary>
        /// PresetList builds a new list on every read, so each call returns a fresh read-only
        /// wrapper over eight presets.
        /// </summary>
        public override IReadOnlyList<AvcPresets> SupportedPresets => PresetList.AsReadOnly();

        /// <summary>
        /// Lower and upper bounds of the CRF range, 0 and 51. Both are virtual, so subclasses can
        /// narrow them.
        /// </summary>
        public virtual int? MinConstantRateFactor => 0;

        public virtual int? MaxConstantRateFactor => 51;

        public override Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder()
        {
            return new Ffmpeg.Lib.VideoEncoders.libx264();
        }

        public override string FrameworkCodec => "libx264";
        public override bool IsHardwareCodec => false;

        public override bool SupportsParameters => true;

        public override EncoderParametersBase CreateEncoderParameters(
            MediaBrowser.Controller.MediaEncoding.CodecParameterContext parameterContext) => new EncoderParametersH264LibX();

        public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks => [];


        private static List<AvcPresets> PresetList =>
            new List<AvcPresets>()
            {
                AvcPresets.ultrafast, AvcPresets.superfast,
                AvcPresets.veryfast, AvcPresets.faster,
                AvcPresets.fast, AvcPresets.medium,
                AvcPresets.slow, AvcPresets.slower
            };

        /// <summary>
        /// A new list is built on each access and handed to the AvcProfileWithLevelList
        /// constructor. Every profile, from baseline through progressive high, tops out at level
        /// 4.2.
        /// </summary>
        private static AvcProfileWithLevelList ProfileLevelMap
        {
            get
            {
                var list = new AvcProfileWithLevelList();

                list.Add(AvcProfiles.AvcProfileBaseline, AvcLevels.AvcLevel42);
                list.Add(AvcProfiles.AvcProfileConstrainedBaseline, AvcLevels.AvcLevel42);
                list.Add(AvcProfiles.AvcProfileMain, AvcLevels.AvcLevel42);
                list.Add(AvcProfiles.AvcProfileExtended, AvcLevels.AvcLevel42);
                list.Add(AvcProfiles.AvcProfileHigh, AvcLevels.AvcLevel42);
                list.Add(AvcProfiles.AvcProfileProgressiveHigh, AvcLevels.AvcLevel42);

                return list;
            }
        }


        public sealed class LibX264Commands
            : VideoEncoderCommandsH264
        {
            public override bool SetEncoderParameters(
                FfmpegCommand command,
                VideoEncoderBase codecBase,
                EncoderParametersBase encoderParameters,
                DemandsList demands,
                VideoOutputDemand demand)
            {
                // These are hard casts. The parameters must be the EncoderParametersH264LibX from
                // CreateEncoderParameters and the encoder must be the libx264 object, or an
                // InvalidCastException is thrown.
                var parameters = (EncoderParametersH264LibX)encoderParameters;
                var ffOutput = command.Output0;
                var ffVideo = ffOutput.Video0;
                var ffEncoder = (Ffmpeg.Lib.VideoEncoders.libx264)ffVideo.Encoder;
                var ff = (VideoEncoderH264LibX)codecBase;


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
                    // maxrate caps the rate and bufsize is twice that value. For example,
                    // 4,000,000 bps gives maxrate 4,000,000 and bufsize 8,000,000. These limits
                    // apply in both the CRF and the ABR branch below.
                    ffVideo.Options.maxrate = demand.RequestedBitRate.Value.bps;
                    ffVideo.Options.bufsize = (int)(demand.RequestedBitRate.Value.bps * 2);
                }

                // FPS
                if (demand.RequestedFrameRate.HasValue)
                {
                    // Invariant culture keeps '.' as the decimal separator, so a rate such as
                    // 23.976 is never written with a comma under other server locales.
                    ffVideo.Options.r = demand.RequestedFrameRate.Value.ToString(CultureInfo.InvariantCulture);
                }


                // ABR needs both the setting and a requested bitrate. With UseAbrMode on but no
                // bitrate, the CRF branch runs instead; in the ABR branch no crf is written.
                if (parameters.UseAbrMode && demand.RequestedBitRate.HasValue)
                {
                    // ABR mode
                    ffVideo.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                }
                else
                {
                    //CRF mode
                    ffEncoder.crf = (float)parameters.ConstantRateFactor;
                }



                // The preset enum name becomes the option string; for example, AvcPresets.medium
                // gives "medium".
                ffEncoder.preset = parameters.Preset.ToString();
                ffEncoder.x264opts = parameters.X264Options;

                // This is a lifted comparison: a null ThreadCount compares false. A null, zero or
                // negative count therefore leaves threads unset.
                if (parameters.ThreadCount > 0)
                {
                    ffVideo.Options.threads = parameters.ThreadCount.Value;
                }


                // Written on every call, after all other options, as yuv420p.
                ffVideo.Options.pix_fmt = ColorFormats.yuv420p.ToString();

                return true;
            }
        }
    }
}
