/*
 * Describes an AV1 decoder that runs through VAAPI. Its name, description, codec tag and device
 * come from the injected IVaapiCodecInfo. The base type receives the profile list, the device info
 * and the command generator. This class adds the ffmpeg decoder object, the av1_vaapi codec string
 * and a new VaapiDecoderBehavior on each Behavior access.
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
public sealed class VideoDecoderAv1Vaapi : VideoDecoderAv1Base, IVaapiCodec, IHasVideoDecoderBehavior
{
    public VideoDecoderAv1Vaapi(IVaapiCodecInfo vaapiCodecInfo, Av1ProfileWithLevelList profilesWithLevel, List<ColorFormats> colorFormats) : base(
        profilesWithLevel, vaapiCodecInfo.DeviceInfo, vaapiCodecInfo.CommandGenerator)
    {
        Name = vaapiCodecInfo.Name;
        SecondaryFrameworkCodec = vaapiCodecInfo.SecondaryCodecTag;
        VaapiCodecInfo = vaapiCodecInfo;
        Description = vaapiCodecInfo.Description;
        // AsReadOnly wraps rather than copies, so later changes to the caller's list show through
        // SupportedColorFormats.
        SupportedColorFormats = colorFormats.AsReadOnly();
        IsEnabledByDefault = Vaapi.VaapiDecodersEnableByDefault;
        // Each adapter index lowers the priority by one: adapter 0 keeps the base value, and
        // adapter 2 gets two less.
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
        // A new decoder object is returned on each call, for example when SetupVideoDecoder
        // assigns it to an input stream.
        return new Ffmpeg.Lib.VideoDecoders.OpenMediaAv1Decoder();
    }

    /// <inheritdoc />
    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.VaApi;

    /// <inheritdoc />
    public override string FrameworkCodec => "av1_vaapi";

    /// <inheritdoc />
    public override string SecondaryFrameworkCodec { get; }

    /// <inheritdoc />
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new VaapiDecoderBehavior();
}
