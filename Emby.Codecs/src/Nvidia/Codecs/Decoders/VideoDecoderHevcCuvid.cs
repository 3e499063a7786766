/*
 * Registers an HEVC decoder backed by ffmpeg's hevc_cuvid decoder on an Nvidia device. It takes
 * both the main and the high HEVC profile lists and passes them to the HEVC base, together with
 * the device info and command generator. The name, description, secondary codec tag and macroblock
 * limit are copied from the injected codec info. Supported color formats are derived from the main
 * profile list. The decoder is off by default with priority zero.
 */
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Codecs.Nvidia.Codecs.Behavior;
using Emby.Codecs.Nvidia.Codecs.Common;
using Emby.Codecs.Nvidia.Interfaces;
using Emby.Ffmpeg.Model.Features.Decoders;
using MediaBrowser.Model.Configuration;

namespace Emby.Codecs.Nvidia.Codecs.Decoders;

public sealed class VideoDecoderHevcCuvid : VideoDecoderHevcBase, INvidiaCodec, IHasVideoDecoderBehavior
{
    private static readonly ColorFormats[] ColorFormatList =
    [
        ColorFormats.yuv420p, ColorFormats.yuv420p10, ColorFormats.yuv420p12,
        ColorFormats.yuv422p, ColorFormats.yuv422p10, ColorFormats.yuv422p12,
        ColorFormats.yuv444p, ColorFormats.yuv444p10, ColorFormats.yuv444p12,
        ColorFormats.yuv444p16
    ];

    /// <summary>
    /// The device info comes first and the two profile lists follow it in main-then-high order,
    /// matching the HEVC base signature used here.
    /// </summary>
    public VideoDecoderHevcCuvid(INvidiaCodecInfo nvidiaCodecInfo, HevcProfileWithLevelList profilesWithLevel, HevcHighProfileWithLevelList profilesWithLevelHigh)
        : base(nvidiaCodecInfo.DeviceInfo, profilesWithLevel, profilesWithLevelHigh, nvidiaCodecInfo.CommandGenerator)
    {
        Name = nvidiaCodecInfo.Name;
        SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
        NvidiaCodecInfo = nvidiaCodecInfo;

        SupportedColorFormats = ColorFormatList.ToList().AsReadOnly();
        Description = nvidiaCodecInfo.Description;
        MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;

        // Only the main profile list feeds this mapping, and the high profile list reaches only
        // the base constructor.
        SupportedColorFormats = NvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);
        IsEnabledByDefault = false;
        DefaultPriority = 0;
    }

    public int? MaxMacroBlocks { get; }

    public override bool IsEnabledByDefault { get; }
    public override int DefaultPriority { get; }

    public INvidiaCodecInfo NvidiaCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        return new hevc_cuvid();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NvEncDec;
    public override string FrameworkCodec => "hevc_cuvid";
    public override string SecondaryFrameworkCodec { get; }
    /// <summary>
    /// The value is fixed for this type and does not depend on the codec info.
    /// </summary>
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new NvidiaDecoderBehavior();
}
