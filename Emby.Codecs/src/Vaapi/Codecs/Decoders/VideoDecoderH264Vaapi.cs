/*
 * Describes an H.264 decoder that runs through VAAPI. Its name, description, codec tag and device
 * come from the injected IVaapiCodecInfo. The base type gets the device info, the AVC profile list
 * and the command generator. This class supplies the ffmpeg h264 decoder object, the h264_vaapi
 * codec string and a new VaapiDecoderBehavior on every Behavior access.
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
public sealed class VideoDecoderH264Vaapi : VideoDecoderH264Base, IVaapiCodec, IHasVideoDecoderBehavior
{
    public VideoDecoderH264Vaapi(IVaapiCodecInfo vaapiCodecInfo, AvcProfileWithLevelList profilesWithLevel, List<ColorFormats> colorFormats) : base(
        vaapiCodecInfo.DeviceInfo, profilesWithLevel, vaapiCodecInfo.CommandGenerator)
    {
        Name = vaapiCodecInfo.Name;
        SecondaryFrameworkCodec = vaapiCodecInfo.SecondaryCodecTag;
        VaapiCodecInfo = vaapiCodecInfo;
        Description = vaapiCodecInfo.Description;
        // The read-only view wraps the passed list, so changes the caller makes to it later remain
        // visible.
        SupportedColorFormats = colorFormats.AsReadOnly();
        IsEnabledByDefault = Vaapi.VaapiDecodersEnableByDefault;
        // Priority falls by one per adapter index: adapter 0 sits at the decoder base priority,
        // and adapter 1 sits one below it.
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
        // Each call builds a separate decoder object, so no instance is shared between input
        // streams.
        return new Ffmpeg.Lib.VideoDecoders.h264();
    }

    /// <inheritdoc />
    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.VaApi;

    /// <inheritdoc />
    public override string FrameworkCodec => "h264_vaapi";

    /// <inheritdoc />
    public override string SecondaryFrameworkCodec { get; }


    /// <inheritdoc />
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new VaapiDecoderBehavior();
}
