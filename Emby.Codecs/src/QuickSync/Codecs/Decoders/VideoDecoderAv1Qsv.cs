/*
 * Describes the AV1 Quick Sync hardware decoder as a codec the server can choose. The constructor
 * copies the name, tag and description from the supplied codec info and derives supported color
 * formats from the AV1 profile and level list. It hands the device info and command generator to
 * the base class, which uses them when the decoder is set up. CreateFfmpegDecoder supplies the
 * ffmpeg av1_qsv decoder object.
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
    public sealed class VideoDecoderAv1Qsv : VideoDecoderAv1Base, IQsvCodec, IHasVideoDecoderBehavior
    {
        public VideoDecoderAv1Qsv(IQsvCodecInfo qsvCodecInfo, Av1ProfileWithLevelList profilesWithLevel)
            : base(profilesWithLevel, qsvCodecInfo.DeviceInfo, qsvCodecInfo.CommandGenerator)
        {
            Name = qsvCodecInfo.Name;
            SecondaryFrameworkCodec = qsvCodecInfo.SecondaryCodecTag;
            QsvCodecInfo = qsvCodecInfo;

            Description = qsvCodecInfo.Description;

            SupportedColorFormats = QsvColorHelper.GetColorFormatsFromProfiles<Av1ProfileWithLevel, Av1Profiles, Av1Levels>(profilesWithLevel);

            IsEnabledByDefault = QuickSync.QsvDecodersEnableByDefault;
            // Each adapter index lowers the priority by one, so with equal offsets the decoder on
            // adapter 0 ranks one above the one on adapter 1; PriorityOffset then shifts the value
            // per codec info.
            DefaultPriority = QuickSync.QsvDecodersDefaultBasePriority - qsvCodecInfo.DeviceInfo.Adapter + qsvCodecInfo.PriorityOffset;
        }

        public override bool IsEnabledByDefault { get; }
        public override int DefaultPriority { get; }

        public IQsvCodecInfo QsvCodecInfo { get; }
        public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
        {
            return new av1_qsv();
        }

        public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.QuickSync;

        public override string FrameworkCodec => "av1_qsv";
        public override string SecondaryFrameworkCodec { get; }
        public override bool IsHardwareCodec => true;

        /// <summary>
        /// A new behavior object is created on every access.
        /// </summary>
        IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new QuickSyncDecoderBehavior();
    }
}
