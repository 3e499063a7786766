/*
 * Registers an H.264 decoder that uses ffmpeg's plain h264 decoder together with the NvEncDec
 * secondary framework on an Nvidia device. The constructor fills the identity fields and the
 * nullable macroblock limit from the injected codec info. It maps the AVC profile list to
 * supported color formats. Default enablement follows the shared Nvidia setting, and the default
 * priority is the shared base minus the adapter index.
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

public sealed class VideoDecoderH264Nvdec : VideoDecoderH264Base, INvidiaCodec, IHasVideoDecoderBehavior
{
    public VideoDecoderH264Nvdec(INvidiaCodecInfo nvidiaCodecInfo, AvcProfileWithLevelList profilesWithLevel)
        : base(nvidiaCodecInfo.DeviceInfo, profilesWithLevel, nvidiaCodecInfo.CommandGenerator)
    {
        Name = nvidiaCodecInfo.Name;
        SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
        NvidiaCodecInfo = nvidiaCodecInfo;
        Description = nvidiaCodecInfo.Description;
        MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;

        SupportedColorFormats = NvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);
        IsEnabledByDefault = Nvidia.NvidiaDecodersEnableByDefault;
        // For example, with the device on adapter 1 the priority is the base minus 1, one step
        // below the same decoder on adapter 0.
        DefaultPriority = Nvidia.NvidiaDecodersDefaultBasePriority - nvidiaCodecInfo.DeviceInfo.Adapter;
    }

    public int? MaxMacroBlocks { get; }

    public override bool IsEnabledByDefault { get; }
    public override int DefaultPriority { get; }

    public INvidiaCodecInfo NvidiaCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        return new h264();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NvEncDec;
    /// <summary>
    /// The generic ffmpeg name is reported here, while SecondaryFramework and IsHardwareCodec mark
    /// the decoder as Nvidia hardware.
    /// </summary>
    public override string FrameworkCodec => "h264";
    public override string SecondaryFrameworkCodec { get; }
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new NvidiaDecoderBehavior();
}
