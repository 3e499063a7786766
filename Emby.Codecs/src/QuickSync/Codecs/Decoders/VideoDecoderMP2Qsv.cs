/*
 * Describes the MPEG-2 Quick Sync hardware decoder for codec selection. It is built like the other
 * Quick Sync decoders: identity, description and device come from the codec info, and color
 * formats are derived from the MPEG-2 profile list. The base class receives the device and the
 * command generator used during setup. CreateFfmpegDecoder yields the ffmpeg mpeg2_qsv decoder.
 */
using Emby.Codecs.QuickSync.Codecs.Behavior;
using Emby.Codecs.QuickSync.Codecs.Common;
using Emby.Codecs.QuickSync.Interfaces;
using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;

namespace Emby.Codecs.QuickSync.Codecs.Decoders
{
    public sealed class VideoDecoderMP2Qsv : VideoDecoderMP2Base, IQsvCodec, IHasVideoDecoderBehavior
    {

        public VideoDecoderMP2Qsv(IQsvCodecInfo qsvCodecInfo, Mpeg2ProfileWithLevelList profilesWithLevel) : base(qsvCodecInfo.DeviceInfo, profilesWithLevel, qsvCodecInfo.CommandGenerator)
        {
            Name = qsvCodecInfo.Name;
            SecondaryFrameworkCodec = qsvCodecInfo.SecondaryCodecTag;
            QsvCodecInfo = qsvCodecInfo;

            Description = qsvCodecInfo.Description;

            SupportedColorFormats = QsvColorHelper.GetColorFormatsFromProfiles<Mpeg2ProfileWithLevel, Mpeg2Profiles, Mpeg2Levels>(profilesWithLevel);

            // This decoder is enabled by default unconditionally, whereas the AV1, H.264 and HEVC
            // Quick Sync decoders read QuickSync.QsvDecodersEnableByDefault.
            IsEnabledByDefault = true;
            // Priority follows the same rule as the other decoders: the decoder base value, minus
            // the adapter index, plus the offset.
            DefaultPriority = QuickSync.QsvDecodersDefaultBasePriority - qsvCodecInfo.DeviceInfo.Adapter + qsvCodecInfo.PriorityOffset;
        }

        public override bool IsEnabledByDefault { get; }
        public override int DefaultPriority { get; }


        public IQsvCodecInfo QsvCodecInfo { get; }
        public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
        {
            return new mpeg2_qsv();
        }

        public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.QuickSync;

        public override string FrameworkCodec => "mpeg2_qsv";
        public override string SecondaryFrameworkCodec { get; }
        public override bool IsHardwareCodec => true;
        IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new QuickSyncDecoderBehavior();
    }
}
