/*
 * Describes a VP9 hardware decoder that DXVA detection found on one display adapter. The
 * constructor copies the name, description, secondary codec tag and color formats from the
 * detection info. It passes the profile list, device info and command generator to the VP9 base
 * class, in a different order from the VC1 decoder. The fixed properties tie the decoder to the
 * DxVa framework and the vp9_dxva2 codec.
 */
using Emby.Codecs.Dxva.Interfaces;
using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using System.Linq;

namespace Emby.Codecs.Dxva.Codecs;

/// <summary>
///     A DirectX video codec for VP9 video codec with profile and levels.
/// </summary>
public sealed class VideoDecoderVp9Dxva : VideoDecoderVP9Base, IDxvaCodec, IHasVideoDecoderBehavior
{
    public VideoDecoderVp9Dxva(IDxvaCodecInfo dxvaCodecInfo, Vp9ProfileWithLevelList profilesWithLevel)
        : base(profilesWithLevel, dxvaCodecInfo.DeviceInfo, dxvaCodecInfo.CommandGenerator)
    {
        Name = dxvaCodecInfo.Name;
        SecondaryFrameworkCodec = dxvaCodecInfo.SecondaryCodecTag;
        DxvaCodecInfo = dxvaCodecInfo;
        Description = dxvaCodecInfo.Description;

        // The detected formats are copied into a read-only list that the decoder owns.
        SupportedColorFormats = dxvaCodecInfo.ColorFormats.ToList().AsReadOnly();

        IsEnabledByDefault = Dxva.DxvaDecodersEnableByDefault;
        // Adapter 1 gets the base priority minus 1, so a decoder on a higher-numbered adapter gets
        // a lower default priority.
        DefaultPriority = Dxva.DxvaDecodersDefaultBasePriority - dxvaCodecInfo.DeviceInfo.Adapter;
    }

    public override bool IsEnabledByDefault { get; }

    public override int DefaultPriority { get; }

    public IDxvaCodecInfo DxvaCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        return new vp9();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.DxVa;

    public override string FrameworkCodec => "vp9_dxva2";

    public override string SecondaryFrameworkCodec { get; }

    public override bool IsHardwareCodec => true;

    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new DxVaDecoderBehavior();
}
