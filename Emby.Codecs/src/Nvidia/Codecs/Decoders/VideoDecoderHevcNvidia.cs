/*
 * Exposes an HEVC decoder that runs on one Nvidia adapter, taking its name, description, tag and
 * macroblock limit from the supplied device codec info and mapping it to the ffmpeg hevc_cuvid
 * decoder under the NVDEC framework.
 */
using Emby.Codecs.Nvidia.Interfaces;
using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dlna;

namespace Emby.Codecs.Nvidia.Codecs.Decoders;

public sealed class VideoDecoderHevcNvidia : VideoDecoderHevcBase, INvidiaCodec, IHasVideoDecoderBehavior
{
    public VideoDecoderHevcNvidia(INvidiaCodecInfo nvidiaCodecInfo, HevcProfileWithLevelList profilesWithLevel) : base(profilesWithLevel, nvidiaCodecInfo.CommandGenerator)
    {
        Name = nvidiaCodecInfo.Name;
        SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
        NvidiaCodecInfo = nvidiaCodecInfo;
        Description = nvidiaCodecInfo.Description;
        MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;
        IsEnabledByDefault = Nvidia.NvidiaDecodersEnableByDefault;
        // The adapter index is subtracted from the shared base, so adapter 0 keeps the base value
        // and adapter 2 gets two less.
        DefaultPriority = Nvidia.NvidiaDecodersDefaultBasePriority - nvidiaCodecInfo.DeviceInfo.Adapter;
    }

    public int? MaxMacroBlocks { get; }

    public override bool IsEnabledByDefault { get; }

    public override int DefaultPriority { get; }

    public INvidiaCodecInfo NvidiaCodecInfo { get; }

    public override VideoDecoderBase CreateFfmpegDecoder()
    {
        // A new decoder object is returned on each call.
        return new hevc_cuvid();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NVDEC;
    public override string FrameworkCodec => "hevc_cuvid";
    public override string SecondaryFrameworkCodec { get; }
    public override bool IsHardwareCodec => true;

    /// <summary>
    /// Each read of this property creates a fresh behavior instance.
    /// </summary>
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new Behavior.NvidiaDecoderBehavior();
}
