/*
 * Describes a VC-1 decoder that runs through VAAPI. Its name, description, codec tag and device
 * come from the injected IVaapiCodecInfo. The base type receives the device info, the VC-1 profile
 * list and the command generator. This class adds the ffmpeg vc1 decoder object, the vc1_vaapi
 * codec string and a new VaapiDecoderBehavior each time Behavior is read.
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
public sealed class VideoDecoderVc1Vaapi : VideoDecoderVC1Base, IVaapiCodec, IHasVideoDecoderBehavior
{
    public VideoDecoderVc1Vaapi(IVaapiCodecInfo vaapiCodecInfo, Vc1ProfileWithLevelList profilesWithLevel, List<ColorFormats> colorFormats) : base(
        vaapiCodecInfo.DeviceInfo, profilesWithLevel, vaapiCodecInfo.CommandGenerator)
    {
        Name = vaapiCodecInfo.Name;
        SecondaryFrameworkCodec = vaapiCodecInfo.SecondaryCodecTag;
        VaapiCodecInfo = vaapiCodecInfo;
        Description = vaapiCodecInfo.Description;
        // SupportedColorFormats is a view over the caller's list, so later changes to that list
        // appear in it.
        SupportedColorFormats = colorFormats.AsReadOnly();
        IsEnabledByDefault = Vaapi.VaapiDecodersEnableByDefault;
        // Each step up in adapter index costs one point of priority: adapter 0 gets the base
        // value, and adapter 2 gets two less.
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
        // Creates a new decoder object per call instead of reusing one.
        return new Ffmpeg.Lib.VideoDecoders.vc1();
    }

    /// <inheritdoc />
    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.VaApi;

    /// <inheritdoc />
    public override string FrameworkCodec => "vc1_vaapi";

    /// <inheritdoc />
    public override string SecondaryFrameworkCodec { get; }


    /// <inheritdoc />
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new VaapiDecoderBehavior();
}
