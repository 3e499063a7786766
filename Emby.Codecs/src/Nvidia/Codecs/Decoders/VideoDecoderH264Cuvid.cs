/*
 * Registers an H.264 decoder backed by ffmpeg's h264_cuvid decoder on an Nvidia device, and
 * FrameworkCodec names that same decoder. The name, description, secondary codec tag and
 * macroblock limit are copied from the injected codec info. Color formats come from the AVC
 * profile list through NvColorHelper. The decoder is disabled by default with priority zero.
 */
using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Codecs.Nvidia.Codecs.Behavior;
using Emby.Codecs.Nvidia.Codecs.Common;
using Emby.Codecs.Nvidia.Interfaces;
using Emby.Ffmpeg.Model.Features.Decoders;
using MediaBrowser.Model.Configuration;

namespace Emby.Codecs.Nvidia.Codecs.Decoders;

public sealed class VideoDecoderH264Cuvid : VideoDecoderH264Base, INvidiaCodec, IHasVideoDecoderBehavior
{
    public VideoDecoderH264Cuvid(INvidiaCodecInfo nvidiaCodecInfo, AvcProfileWithLevelList profilesWithLevel)
        : base(nvidiaCodecInfo.DeviceInfo, profilesWithLevel, nvidiaCodecInfo.CommandGenerator)
    {
        Name = nvidiaCodecInfo.Name;
        SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
        NvidiaCodecInfo = nvidiaCodecInfo;
        Description = nvidiaCodecInfo.Description;
        MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;

        SupportedColorFormats = NvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);
        IsEnabledByDefault = false;
        DefaultPriority = 0;
    }

    public int? MaxMacroBlocks { get; }

    public override bool IsEnabledByDefault { get; }
    public override int DefaultPriority { get; }

    public INvidiaCodecInfo NvidiaCodecInfo { get; }

    /// <summary>
    /// Returns a new decoder model on each call, and nothing is cached on this instance.
    /// </summary>
    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        return new h264_cuvid();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NvEncDec;
    public override string FrameworkCodec => "h264_cuvid";
    public override string SecondaryFrameworkCodec { get; }
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new NvidiaDecoderBehavior();
}
