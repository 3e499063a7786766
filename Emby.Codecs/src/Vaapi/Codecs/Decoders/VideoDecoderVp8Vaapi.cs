/*
 * Describes a VP8 decoder that runs through VAAPI. Its name, description, codec tag and device are
 * copied from IVaapiCodecInfo. The base type takes the profile list first, then the device info
 * and the command generator. This class supplies the ffmpeg vp8 decoder object, the vp8_vaapi
 * codec string and a new VaapiDecoderBehavior on every access to Behavior.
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
public sealed class VideoDecoderVp8Vaapi : VideoDecoderVP8Base, IVaapiCodec, IHasVideoDecoderBehavior
{
    public VideoDecoderVp8Vaapi(IVaapiCodecInfo vaapiCodecInfo, Vp8ProfileWithLevelList profilesWithLevel,
        List<ColorFormats> colorFormats) : base(
        profilesWithLevel, vaapiCodecInfo.DeviceInfo, vaapiCodecInfo.CommandGenerator)
    {
        Name = vaapiCodecInfo.Name;
        SecondaryFrameworkCodec = vaapiCodecInfo.SecondaryCodecTag;
        VaapiCodecInfo = vaapiCodecInfo;
        Description = vaapiCodecInfo.Description;
        // AsReadOnly gives a view rather than a copy, so edits to the caller's list after
        // construction still show.
        SupportedColorFormats = colorFormats.AsReadOnly();
        IsEnabledByDefault = Vaapi.VaapiDecodersEnableByDefault;
        // The adapter index is taken off the base priority: adapter 0 keeps it, and adapter 1 is
        // one lower.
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
        // Every call hands out a fresh decoder object.
        return new Ffmpeg.Lib.VideoDecoders.vp8();
    }

    /// <inheritdoc />
    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.VaApi;

    /// <inheritdoc />
    public override string FrameworkCodec => "vp8_vaapi";

    /// <inheritdoc />
    public override string SecondaryFrameworkCodec { get; }


    /// <inheritdoc />
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new VaapiDecoderBehavior();
}
