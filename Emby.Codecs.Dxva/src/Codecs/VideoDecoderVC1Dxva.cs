/*
 * Describes a VC1 hardware decoder that DXVA detection found on one display adapter. The
 * constructor copies the name, description, secondary codec tag and color formats from the
 * detection info, and passes the device info, profile list and command generator to the VC1 base
 * class. The fixed properties tie the decoder to the DxVa framework and the vc1_dxva2 codec.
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
///     A DirectX video codec for VC1 video codec with profile and levels.
/// </summary>
public sealed class VideoDecoderVC1Dxva : VideoDecoderVC1Base, IDxvaCodec, IHasVideoDecoderBehavior
{
    public VideoDecoderVC1Dxva(IDxvaCodecInfo dxvaCodecInfo, Vc1ProfileWithLevelList profileWithLevelList)
        : base(dxvaCodecInfo.DeviceInfo, profileWithLevelList, dxvaCodecInfo.CommandGenerator)
    {
        Name = dxvaCodecInfo.Name;
        SecondaryFrameworkCodec = dxvaCodecInfo.SecondaryCodecTag;
        DxvaCodecInfo = dxvaCodecInfo;
        Description = dxvaCodecInfo.Description;

        // ToList().AsReadOnly() makes a read-only copy, so the decoder does not share the
        // detection info's list.
        SupportedColorFormats = dxvaCodecInfo.ColorFormats.ToList().AsReadOnly();

        IsEnabledByDefault = Dxva.DxvaDecodersEnableByDefault;
        // Each adapter index lowers the priority by one. Adapter 0 gets the base value, and
        // adapter 2 gets the base value minus 2.
        DefaultPriority = Dxva.DxvaDecodersDefaultBasePriority - dxvaCodecInfo.DeviceInfo.Adapter;
    }

    public override bool IsEnabledByDefault { get; }

    public override int DefaultPriority { get; }

    public IDxvaCodecInfo DxvaCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        return new vc1();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.DxVa;

    public override string FrameworkCodec => "vc1_dxva2";

    public override string SecondaryFrameworkCodec { get; }

    public override bool IsHardwareCodec => true;

    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new DxVaDecoderBehavior();
}
