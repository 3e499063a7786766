/*
 * Describes the VideoToolbox H.264 hardware encoder, which has the ffmpeg name h264_videotoolbox
 * and is tied to the VideoToolbox secondary framework. Its command set overrides only the bitrate
 * fragment; all other fragments come from VideoEncoderCommandsH264.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

namespace Emby.Server.MediaEncoding.Codecs.VideoToolbox
{
    public class VideoEncoderH264VideoToolbox : VideoEncoderH264Base
    {
        /// <summary>
        /// Encoder Command Sets for this codec.
        /// </summary>
        public class VideoToolboxH264Commands : VideoEncoderCommandsH264
        {
            /// <inheritdoc />
            public override string GetVideoBitrateParam(VideoEncoderBase codecBase, EncoderSetting setting, string streamSpecifier, BitRate? requestedBitRate)
            {
                // Without a requested bitrate no rate options are emitted.
                if (!requestedBitRate.HasValue)
                {
                    return string.Empty;
                }

                var bitsPerSecond = requestedBitRate.Value.bps;
                // For example, 6000000 bps gives "-maxrate 6000000 -bufsize 12000000": a peak cap
                // with a buffer twice as large.
                return string.Format("-maxrate {0:D} -bufsize {1:D}", bitsPerSecond, bitsPerSecond * 2);
            }
        }

        public VideoEncoderH264VideoToolbox() : base(new AvcProfileWithLevelList(ProfileLevelMap), new VideoToolboxH264Commands())
        {
            Name = "VideoToolbox H.264";
        }

        /// <inheritdoc />
        public override string SecondaryFrameworkCodec => "exp";

        /// <inheritdoc />
        public override bool IsHardwareCodec => true;

        /// <inheritdoc />
        public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.VideoToolbox;

        /// <inheritdoc />
        public override string FrameworkCodec => "h264_videotoolbox";

        /// <summary>
        /// Every profile, High 10 included, is capped at Level 5.2, and each access builds a new
        /// map.
        /// </summary>
        private static AvcProfileWithLevelList ProfileLevelMap
        {
            get
            {
                return new AvcProfileWithLevelList
                {
                    { AvcProfiles.Constrained_baseline, AvcLevels.Level_5_2 },
                    { AvcProfiles.Baseline, AvcLevels.Level_5_2 },
                    { AvcProfiles.Main, AvcLevels.Level_5_2 },
                    { AvcProfiles.High, AvcLevels.Level_5_2 },
                    { AvcProfiles.Extended, AvcLevels.Level_5_2 },
                    { AvcProfiles.High_10, AvcLevels.Level_5_2 }
                };
            }
        }
    }
}
