/*
 * Registers an MPEG-2 video decoder that uses ffmpeg's mpeg2video decoder together with the
 * NvEncDec secondary framework on an Nvidia device. The name, description, secondary codec tag and
 * macroblock limit come from the injected codec info. Supported color formats are mapped from the
 * MPEG-2 profile list. Enablement follows the shared Nvidia default, and the priority is the
 * shared base minus the adapter index. Each read of the behavior property yields a new
 * NvidiaDecoderBehavior.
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

public sealed class VideoDecoderMp2Nvdec : VideoDecoderMP2Base, INvidiaCodec, IHasVideoDecoderBehavior
{
    public VideoDecoderMp2Nvdec(INvidiaCodecInfo nvidiaCodecInfo, Mpeg2ProfileWithLevelList profilesWithLevel)
        : base(nvidiaCodecInfo.DeviceInfo, profilesWithLevel, nvidiaCodecInfo.CommandGenerator)
    {
        Name = nvidiaCodecInfo.Name;
        SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
        NvidiaCodecInfo = nvidiaCodecInfo;
        Description = nvidiaCodecInfo.Description;
        MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;

        SupportedColorFormats = NvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);
        IsEnabledByDefault = Nvidia.NvidiaDecodersEnableByDefault;
        // For example, on adapter 2 the value is two below the value the same decoder gets on
        // adapter 0.
        DefaultPriority = Nvidia.NvidiaDecodersDefaultBasePriority - nvidiaCodecInfo.DeviceInfo.Adapter;
    }

    public override bool IsEnabledByDefault { get; }
    public override int DefaultPriority { get; }
    public int? MaxMacroBlocks { get; }

    public INvidiaCodecInfo NvidiaCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        // A fresh mpeg2video model is built on every call, and its name matches FrameworkCodec.
        return new mpeg2video();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NvEncDec;
    public override string FrameworkCodec => "mpeg2video";
    public override string SecondaryFrameworkCodec { get; }
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new NvidiaDecoderBehavior();
}
