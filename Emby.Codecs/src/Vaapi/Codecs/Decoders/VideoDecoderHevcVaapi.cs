/*
 * Describes an HEVC decoder that runs through VAAPI. Both the normal and the high profile lists go
 * to the base type, together with the device info and the command generator. Its name,
 * description, codec tag and device come from IVaapiCodecInfo. This class adds the ffmpeg hevc
 * decoder object, the hevc_vaapi codec string and a new VaapiDecoderBehavior per Behavior access.
 */
using System.Collections.Generic;
using Emby.Codecs.Vaapi.Codecs.Behavior;
using Emby.Codecs.Vaapi.Interfaces;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Codecs.Vaapi.Codecs.Decoders;

/// <inheritdoc />
public sealed class VideoDecoderHevcVaapi : VideoDecoderHevcBase, IVaapiCodec, IHasVideoDecoderBehavior
{
    public VideoDecoderHevcVaapi(IVaapiCodecInfo vaapiCodecInfo, HevcProfileWithLevelList profilesWithLevel, HevcHighProfileWithLevelList profilesWithLevelHigh,
        List<ColorFormats> colorFormats) : base(
        vaapiCodecInfo.DeviceInfo, profilesWithLevel, profilesWithLevelHigh, vaapiCodecInfo.CommandGenerator)
    {
        Name = vaapiCodecInfo.Name;
        SecondaryFrameworkCodec = vaapiCodecInfo.SecondaryCodecTag;
        VaapiCodecInfo = vaapiCodecInfo;
        Description = vaapiCodecInfo.Description;
        // AsReadOnly does not copy, so SupportedColorFormats follows any later change to the list
        // passed in.
        SupportedColorFormats = colorFormats.AsReadOnly();
        IsEnabledByDefault = Vaapi.VaapiDecodersEnableByDefault;
        // With two adapters, adapter 0 gets the base priority and adapter 1 gets one less.
        DefaultPriority = Vaapi.VaapiDecodersDefaultBasePriority - vaapiCodecInfo.DeviceInfo.Adapter;
    }

    /// <inheritdoc />
    public override bool IsEnabledByDefault { get; }
    
    /// <inheritdoc />
    public override int DefaultPriority { get; }

    /// <inheritdoc />
    public IVaapiCodecInfo VaapiCodecInfo { get; }


    /// <inheritdoc />
    public override Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        // A fresh decoder object is created per call rather than cached.
        return new Ffmpeg.Lib.VideoDecoders.hevc();
    }

    /// <inheritdoc />
    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.VaApi;

    /// <inheritdoc />
    public override string FrameworkCodec => "hevc_vaapi";

    /// <inheritdoc />
    public override string SecondaryFrameworkCodec { get; }

    /// <inheritdoc />
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new VaapiDecoderBehavior();
}
