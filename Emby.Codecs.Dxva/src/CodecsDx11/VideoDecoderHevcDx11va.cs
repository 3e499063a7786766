/*
 * Describes an HEVC decoder on one adapter under the D3d11va framework, copying its name,
 * description, codec tag and color formats from an IDxvaCodecInfo. Unlike the DXVA2 HEVC class, it
 * takes both an HEVC profile list and a high-profile list and passes both to the base.
 * CreateFfmpegDecoder returns a hevc object, and Behavior gives a Dx11VaDecoderBehavior.
 */
using Emby.Codecs.Dxva.Interfaces;
using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using System.Linq;

namespace Emby.Codecs.Dxva.CodecsDx11;

/// <summary>
///     A DirectX video codec for HEVC video codec with profile and levels.
/// </summary>
public sealed class VideoDecoderHevcDx11va : VideoDecoderHevcBase, IDxvaCodec, IHasVideoDecoderBehavior
{
    /// <summary>
    /// Both profile lists go to the base constructor together with device info and the command
    /// generator.
    /// </summary>
    public VideoDecoderHevcDx11va(IDxvaCodecInfo dxvaCodecInfo, HevcProfileWithLevelList profilesWithLevel,
        HevcHighProfileWithLevelList profilesWithLevelHigh)
        : base(dxvaCodecInfo.DeviceInfo, profilesWithLevel, profilesWithLevelHigh, dxvaCodecInfo.CommandGenerator)
    {
        Name = dxvaCodecInfo.Name;
        SecondaryFrameworkCodec = dxvaCodecInfo.SecondaryCodecTag;
        DxvaCodecInfo = dxvaCodecInfo;
        Description = dxvaCodecInfo.Description;

        // The formats are copied into a new list that callers can read but cannot add to or remove
        // from.
        SupportedColorFormats = dxvaCodecInfo.ColorFormats.ToList().AsReadOnly();

        IsEnabledByDefault = Dx11va.Dx11vaDecodersEnableByDefault;
        // Priority drops by one per adapter index, so adapter 1 ranks one below adapter 0.
        DefaultPriority = Dx11va.Dx11vaDecodersDefaultBasePriority - dxvaCodecInfo.DeviceInfo.Adapter;
    }

    public override bool IsEnabledByDefault { get; }

    public override int DefaultPriority { get; }

    public IDxvaCodecInfo DxvaCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        return new hevc();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.D3d11va;

    public override string FrameworkCodec => "hevc_d3d11va";

    public override string SecondaryFrameworkCodec { get; }

    public override bool IsHardwareCodec => true;

    /// <summary>
    /// This property is reachable only through IHasVideoDecoderBehavior, and each read builds a new
    /// instance.
    /// </summary>
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new Dx11VaDecoderBehavior();
}
