/*
 * Registers MPEG-4 decoding on one NVIDIA adapter as a hardware decoder backed by ffmpeg's
 * mpeg4_cuvid. Its constructor copies the name, description, macroblock limit and secondary codec
 * tag from the supplied codec info, and derives the supported color formats from the profile list.
 * Code such as NvdecDecoderCommands can cast it to INvidiaCodec and read the adapter index through
 * NvidiaCodecInfo.
 */
using Emby.Codecs.Nvidia.Codecs.Behavior;
using Emby.Codecs.Nvidia.Codecs.Common;
using Emby.Codecs.Nvidia.Interfaces;
using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Codecs.Nvidia.Codecs.Decoders
{
    public sealed class VideoDecoderMp4Nvidia
        : VideoDecoderMP4Base,
            INvidiaCodec,
            IHasVideoDecoderBehavior
    {
        public VideoDecoderMp4Nvidia(
            INvidiaCodecInfo nvidiaCodecInfo,
            Mpeg4ProfileWithLevelList profilesWithLevel
        )
            : base(
                nvidiaCodecInfo.DeviceInfo,
                profilesWithLevel,
                nvidiaCodecInfo.CommandGenerator
            )
        {
            Name = nvidiaCodecInfo.Name;
            SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
            NvidiaCodecInfo = nvidiaCodecInfo;
            Description = nvidiaCodecInfo.Description;
            MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;
            // Color formats are derived from the given profile-and-level list, so a different list
            // yields a different set.
            SupportedColorFormats = NvColorHelper.GetColorFormatsFromProfiles<
                Mpeg4ProfileWithLevel,
                Mpeg4Profiles,
                Mpeg4Levels
            >(profilesWithLevel);
            IsEnabledByDefault = Nvidia.NvidiaDecodersEnableByDefault;
            // Each adapter index lowers the priority by one: adapter 0 gets the base value and
            // adapter 2 gets the base minus 2, so decoders on different adapters get distinct
            // values.
            DefaultPriority =
                Nvidia.NvidiaDecodersDefaultBasePriority - nvidiaCodecInfo.DeviceInfo.Adapter;
        }

        public override bool IsEnabledByDefault { get; }

        public override int DefaultPriority { get; }
        public int? MaxMacroBlocks { get; }
        public INvidiaCodecInfo NvidiaCodecInfo { get; }

        /// <summary>
        /// A new mpeg4_cuvid instance is returned on each call, so each input stream gets its own
        /// decoder object.
        /// </summary>
        public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
        {
            return new mpeg4_cuvid();
        }

        public override SecondaryFrameworks SecondaryFramework =>
            SecondaryFrameworks.NvEncDec;

        public override string FrameworkCodec => "mpeg4_cuvid";
        public override string SecondaryFrameworkCodec { get; }

        public override bool IsHardwareCodec => true;

        /// <summary>
        /// A new behavior object is created on every access of this property.
        /// </summary>
        IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new NvidiaDecoderBehavior();
    }
}
