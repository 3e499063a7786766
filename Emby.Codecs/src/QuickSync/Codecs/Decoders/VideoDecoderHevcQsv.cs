/*
 * Describes the HEVC Quick Sync hardware decoder for codec selection. The constructor forwards the
 * device info, both HEVC profile lists and the command generator to the base. It copies name, tag
 * and description from the codec info and sets the defaults for enabling and priority.
 * CreateFfmpegDecoder yields the ffmpeg hevc_qsv decoder, which the Windows command setup later
 * recognises by type to set its plugin.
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
    public sealed class VideoDecoderHevcQsv : VideoDecoderHevcBase, IQsvCodec, IHasVideoDecoderBehavior
    {

        public VideoDecoderHevcQsv(IQsvCodecInfo qsvCodecInfo, HevcProfileWithLevelList profilesWithLevel,
            HevcHighProfileWithLevelList profilesWithLevelHigh) : base(qsvCodecInfo.DeviceInfo, profilesWithLevel, profilesWithLevelHigh, qsvCodecInfo.CommandGenerator)
        {
            Name = qsvCodecInfo.Name;
            SecondaryFrameworkCodec = qsvCodecInfo.SecondaryCodecTag;
            QsvCodecInfo = qsvCodecInfo;

            Description = qsvCodecInfo.Description;

            // Only the main profile list feeds the color formats; the high-tier list goes to the
            // base class alone.
            SupportedColorFormats = QsvColorHelper.GetColorFormatsFromProfiles<HevcProfileWithLevel, HevcProfiles, HevcLevels>(profilesWithLevel);

            IsEnabledByDefault = QuickSync.QsvDecodersEnableByDefault;
            // Priority drops one step per adapter index, and PriorityOffset adjusts it per codec
            // info.
            DefaultPriority = QuickSync.QsvDecodersDefaultBasePriority - qsvCodecInfo.DeviceInfo.Adapter + qsvCodecInfo.PriorityOffset;
        }

        public override bool IsEnabledByDefault { get; }
        public override int DefaultPriority { get; }

        public IQsvCodecInfo QsvCodecInfo { get; }
        public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
        {
            return new hevc_qsv();
        }

        public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.QuickSync;

        public override string FrameworkCodec => "hevc_qsv";
        public override string SecondaryFrameworkCodec { get; }
        public override bool IsHardwareCodec => true;

        /// <summary>
        /// A new behavior object is created per access.
        /// </summary>
        IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new QuickSyncDecoderBehavior();
    }
}
