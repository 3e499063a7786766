/*
 * Describes a VC1 decoder on one adapter under the D3d11va framework, copying its name,
 * description, codec tag and color formats from an IDxvaCodecInfo. Default enablement and priority
 * are read from Dx11va. CreateFfmpegDecoder returns a vc1 object, and Behavior gives a
 * Dx11VaDecoderBehavior.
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
///     A DirectX video codec for VC1 video codec with profile and levels.
/// </summary>
public sealed class VideoDecoderVC1Dx11va : VideoDecoderVC1Base, IDxvaCodec, IHasVideoDecoderBehavior
{
    /// <summary>
    /// Device info comes first in this base call, followed by the VC1 profile list and the command
    /// generator.
    /// </summary>
    public VideoDecoderVC1Dx11va(IDxvaCodecInfo dxvaCodecInfo, Vc1ProfileWithLevelList profileWithLevelList)
        : base(dxvaCodecInfo.DeviceInfo, profileWithLevelList, dxvaCodecInfo.CommandGenerator)
    {
        Name = dxvaCodecInfo.Name;
        SecondaryFrameworkCodec = dxvaCodecInfo.SecondaryCodecTag;
        DxvaCodecInfo = dxvaCodecInfo;
        Description = dxvaCodecInfo.Description;

        // The formats are copied once into a list that is exposed read-only.
        SupportedColorFormats = dxvaCodecInfo.ColorFormats.ToList().AsReadOnly();

        IsEnabledByDefault = Dx11va.Dx11vaDecodersEnableByDefault;
        // Each higher adapter index lowers the priority by one; with a base of 100, adapter 2
        // would get 98.
        DefaultPriority = Dx11va.Dx11vaDecodersDefaultBasePriority - dxvaCodecInfo.DeviceInfo.Adapter;
    }

    /// <summary>
    /// Read from Dx11va.Dx11vaDecodersEnableByDefault only at construction, so a later change there
    /// does not affect this instance.
    /// </summary>
    public override bool IsEnabledByDefault { get; }

    public override int DefaultPriority { get; }

    public IDxvaCodecInfo DxvaCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        return new vc1();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.D3d11va;

    public override string FrameworkCodec => "vc1_d3d11va";

    public override string SecondaryFrameworkCodec { get; }

    public override bool IsHardwareCodec => true;

    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new Dx11VaDecoderBehavior();
}
