/*
 * Exposes an Nvidia VP8 hardware decoder backed by ffmpeg's vp8_cuvid. It takes its name,
 * description, cudaId tag and macro block limit from the codec info passed in, and reads the
 * supported color formats from the VP8 profile list. Default enablement follows the Nvidia
 * setting. Default priority is the Nvidia base value less the adapter index, so with a base of 10,
 * adapter 0 gets 10 and adapter 2 gets 8.
 */
using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Codecs.Nvidia.Codecs.Behavior;
using Emby.Codecs.Nvidia.Codecs.Common;
using Emby.Codecs.Nvidia.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Codecs.Nvidia.Codecs.Decoders
{
    public sealed class VideoDecoderVp8Nvidia : VideoDecoderVP8Base, INvidiaCodec, IHasVideoDecoderBehavior
    {
        public VideoDecoderVp8Nvidia(INvidiaCodecInfo nvidiaCodecInfo, Vp8ProfileWithLevelList profilesWithLevel)
        : base(profilesWithLevel, nvidiaCodecInfo.DeviceInfo, nvidiaCodecInfo.CommandGenerator)
        {
            Name = nvidiaCodecInfo.Name;
            SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
            NvidiaCodecInfo = nvidiaCodecInfo;
            Description = nvidiaCodecInfo.Description;
            MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;

            SupportedColorFormats = NvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);

            IsEnabledByDefault = Nvidia.NvidiaDecodersEnableByDefault;
            // Subtracting the adapter index keeps decoders on different adapters of the same model
            // at distinct priorities.
            DefaultPriority = Nvidia.NvidiaDecodersDefaultBasePriority - (nvidiaCodecInfo.DeviceInfo.Adapter);
        }

        public override bool IsEnabledByDefault { get; }

        public override int DefaultPriority { get; }

        public int? MaxMacroBlocks { get; }
        public INvidiaCodecInfo NvidiaCodecInfo { get; }
        public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
        {
            return new vp8_cuvid();
        }

        public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NvEncDec;
        public override string FrameworkCodec => "vp8_cuvid";

        public override string SecondaryFrameworkCodec { get; }
        public override bool IsHardwareCodec => true;

        /// <summary>
        /// Each read yields a fresh NvidiaDecoderBehavior.
        /// </summary>
        IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new NvidiaDecoderBehavior();
    }
}
