/*
 * Exposes an Nvidia VP9 hardware decoder backed by ffmpeg's vp9_cuvid. Name, description, cudaId
 * tag and macro block limit come from the codec info, and color formats come from the VP9 profile
 * list. Unlike the VC-1 and VP8 decoders here, it ignores the Nvidia default settings and is
 * always disabled by default, with priority 0 on every adapter.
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
    public sealed class VideoDecoderVp9Nvidia : VideoDecoderVP9Base, INvidiaCodec, IHasVideoDecoderBehavior
    {
        public VideoDecoderVp9Nvidia(INvidiaCodecInfo nvidiaCodecInfo, Vp9ProfileWithLevelList profilesWithLevel)
        : base(profilesWithLevel, nvidiaCodecInfo.DeviceInfo, nvidiaCodecInfo.CommandGenerator)
        {
            Name = nvidiaCodecInfo.Name;
            SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
            NvidiaCodecInfo = nvidiaCodecInfo;
            Description = nvidiaCodecInfo.Description;
            MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;

            SupportedColorFormats = NvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);

            // Fixed values; the adapter index plays no part in this decoder's priority.
            IsEnabledByDefault = false;
            DefaultPriority = 0;
        }

        public override bool IsEnabledByDefault { get; }

        public override int DefaultPriority { get; }

        public int? MaxMacroBlocks { get; }

        public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
        {
            return new vp9_cuvid();
        }
        public INvidiaCodecInfo NvidiaCodecInfo { get; }    
        public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NvEncDec;
        public override string FrameworkCodec => "vp9_cuvid";

        public override string SecondaryFrameworkCodec { get; }
        public override bool IsHardwareCodec => true;

        /// <summary>
        /// Each read yields a fresh NvidiaDecoderBehavior.
        /// </summary>
        IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new NvidiaDecoderBehavior();
    }
}
