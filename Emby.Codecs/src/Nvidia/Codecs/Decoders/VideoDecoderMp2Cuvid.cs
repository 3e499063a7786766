/*
 * Describes an NVIDIA MPEG-2 decoder for one adapter. The constructor copies the name, tag,
 * description and macroblock limit from the INvidiaCodecInfo, derives the supported colour formats
 * from the profile list, and fixes the default enablement to off with priority 0.
 * CreateFfmpegDecoder returns a new mpeg2_cuvid object on each call, and FrameworkCodec names that
 * same decoder. The explicit Behavior property also builds a new NvidiaDecoderBehavior each time
 * it is read.
 */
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

/// <summary>
/// NVIDIA MPEG-2 decoder built on FFmpeg's standalone mpeg2_cuvid decoder.
/// </summary>
public sealed class VideoDecoderMp2Cuvid : VideoDecoderMP2Base, INvidiaCodec, IHasVideoDecoderBehavior
{
    /// <summary>
    /// Device info and the command generator come from nvidiaCodecInfo and go to the base with the
    /// profile list, so nvidiaCodecInfo is read before the body runs.
    /// </summary>
    public VideoDecoderMp2Cuvid(INvidiaCodecInfo nvidiaCodecInfo, Mpeg2ProfileWithLevelList profilesWithLevel)
        : base(nvidiaCodecInfo.DeviceInfo, profilesWithLevel, nvidiaCodecInfo.CommandGenerator)
    {
        Name = nvidiaCodecInfo.Name;
        SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
        NvidiaCodecInfo = nvidiaCodecInfo;
        Description = nvidiaCodecInfo.Description;
        MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;

        // The set follows whatever profiles this adapter reports.
        SupportedColorFormats = NvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);
        // Cuvid variants start disabled with priority 0; the Nvdec counterpart carries the default
        // enablement and ranking.
        IsEnabledByDefault = false;
        DefaultPriority = 0;
    }

    public override bool IsEnabledByDefault { get; }
    public override int DefaultPriority { get; }
    /// <summary>
    /// Copied from the codec info as is, so a null limit stays null.
    /// </summary>
    public int? MaxMacroBlocks { get; }

    public INvidiaCodecInfo NvidiaCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        return new mpeg2_cuvid();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NvEncDec;
    /// <summary>
    /// Must name the same FFmpeg decoder that CreateFfmpegDecoder builds.
    /// </summary>
    public override string FrameworkCodec => "mpeg2_cuvid";
    /// <summary>
    /// Fixed in the constructor from the codec info's SecondaryCodecTag.
    /// </summary>
    public override string SecondaryFrameworkCodec { get; }
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new NvidiaDecoderBehavior();
}
