/*
 * Describes the H.264 Quick Sync hardware decoder for the server's codec selection. Construction
 * takes identity, description and device from the codec info and derives supported color formats
 * from the AVC profile list. CreateFfmpegDecoder yields the ffmpeg h264_qsv decoder. Unlike the
 * other Quick Sync decoders shown, it also narrows the transcoding check so that only input of 8
 * bits or fewer reaches the base class rules.
 */
using Emby.Codecs.QuickSync.Codecs.Behavior;
using Emby.Codecs.QuickSync.Codecs.Common;
using Emby.Codecs.QuickSync.Interfaces;
using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;

namespace Emby.Codecs.QuickSync.Codecs.Decoders
{
    public sealed class VideoDecoderH264Qsv : VideoDecoderH264Base, IQsvCodec, IHasVideoDecoderBehavior
    {

        public VideoDecoderH264Qsv(IQsvCodecInfo qsvCodecInfo, AvcProfileWithLevelList profilesWithLevel) : base(qsvCodecInfo.DeviceInfo, profilesWithLevel, qsvCodecInfo.CommandGenerator)
        {
            Name = qsvCodecInfo.Name;
            SecondaryFrameworkCodec = qsvCodecInfo.SecondaryCodecTag;
            QsvCodecInfo = qsvCodecInfo;

            Description = qsvCodecInfo.Description;

            SupportedColorFormats = QsvColorHelper.GetColorFormatsFromProfiles<AvcProfileWithLevel, AvcProfiles, AvcLevels>(profilesWithLevel);

            IsEnabledByDefault = QuickSync.QsvDecodersEnableByDefault;
            // Same ranking rule as the other Quick Sync codecs: the base priority minus the
            // adapter index plus the per-codec offset, so adapter 2 sits two steps below adapter
            // 0.
            DefaultPriority = QuickSync.QsvDecodersDefaultBasePriority - qsvCodecInfo.DeviceInfo.Adapter + qsvCodecInfo.PriorityOffset;
        }

        public override bool IsEnabledByDefault { get; }
        public override int DefaultPriority { get; }

        public IQsvCodecInfo QsvCodecInfo { get; }
        public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
        {
            return new h264_qsv();
        }

        public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.QuickSync;

        public override string FrameworkCodec => "h264_qsv";
        public override string SecondaryFrameworkCodec { get; }
        public override bool IsHardwareCodec => true;

        /// <summary>
        /// Bit depth is tested first, so a 10-bit input logs "BitDepth (10 Bit) is not supported by
        /// the codec" and returns false without reaching the base checks. Inputs of 8 bits or fewer
        /// go on to the base class.
        /// </summary>
        public override bool CheckTranscodingDemands(DemandsList demands, ValidationLog log)
        {
            var input = demands.Get<VideoInputDemand>();
            if (input.BitDepth > 8)
            {
                log.AddNoMatch($"BitDepth ({input.BitDepth} Bit) is not supported by the codec");
                return false;
            }
            return base.CheckTranscodingDemands(demands, log);
        }

        /// <summary>
        /// A fresh behavior object is returned on each access.
        /// </summary>
        IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new QuickSyncDecoderBehavior();
    }
}
