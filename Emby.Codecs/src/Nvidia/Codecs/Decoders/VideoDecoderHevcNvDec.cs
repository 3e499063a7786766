/*
 * Registers an HEVC decoder that uses ffmpeg's generic hevc decoder together with the NvEncDec
 * secondary framework on an Nvidia device. The main and high HEVC profile lists both go to the
 * HEVC base, along with the device info and command generator. Identity fields and the macroblock
 * limit come from the injected codec info. The supported color formats are mapped from the main
 * profile list. Enablement follows the shared Nvidia default, and the priority is the shared base
 * priority minus the adapter index.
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

public sealed class VideoDecoderHevcNvDec : VideoDecoderHevcBase, INvidiaCodec, IHasVideoDecoderBehavior
{
    private static readonly ColorFormats[] ColorFormatList =
    [
        ColorFormats.yuv420p, ColorFormats.yuv420p10, ColorFormats.yuv420p12,
        ColorFormats.yuv422p, ColorFormats.yuv422p10, ColorFormats.yuv422p12,
        ColorFormats.yuv444p, ColorFormats.yuv444p10, ColorFormats.yuv444p12,
        ColorFormats.yuv444p16
    ];

    public VideoDecoderHevcNvDec(INvidiaCodecInfo nvidiaCodecInfo, HevcProfileWithLevelList profilesWithLevel, HevcHighProfileWithLevelList profilesWithLevelHigh)
        : base(nvidiaCodecInfo.DeviceInfo, profilesWithLevel, profilesWithLevelHigh, nvidiaCodecInfo.CommandGenerator)
    {
        Name = nvidiaCodecInfo.Name;
        SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
        NvidiaCodecInfo = nvidiaCodecInfo;

        SupportedColorFormats = ColorFormatList.ToList().AsReadOnly();
        Description = nvidiaCodecInfo.Description;
        MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;

        // This is the last assignment, so the main profile list alone decides the final
        // SupportedColorFormats value, and the high list is not consulted.
        SupportedColorFormats = NvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);
        IsEnabledByDefault = Nvidia.NvidiaDecodersEnableByDefault;
        // For example, adapter 0 keeps the base priority and adapter 3 gets the base minus 3, so
        // each higher adapter index lowers it by one.
        DefaultPriority = Nvidia.NvidiaDecodersDefaultBasePriority - nvidiaCodecInfo.DeviceInfo.Adapter;
    }

    public int? MaxMacroBlocks { get; }

    public override bool IsEnabledByDefault { get; }
    public override int DefaultPriority { get; }

    public INvidiaCodecInfo NvidiaCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        return new hevc();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NvEncDec;
    public override string FrameworkCodec => "hevc";
    public override string SecondaryFrameworkCodec { get; }
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new NvidiaDecoderBehavior();
}
