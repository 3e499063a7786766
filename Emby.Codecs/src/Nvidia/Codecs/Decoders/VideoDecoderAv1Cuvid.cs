/*
 * Registers an AV1 decoder that runs through ffmpeg's av1_cuvid decoder on an Nvidia device. The
 * constructor copies the name, description, secondary codec tag and macroblock limit from the
 * injected codec info. It derives the supported color formats from the AV1 profile list. The
 * decoder is off by default with a priority of zero, and CreateFfmpegDecoder hands out a fresh
 * av1_cuvid model on each call.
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

public sealed class VideoDecoderAv1Cuvid : VideoDecoderAv1Base, INvidiaCodec, IHasVideoDecoderBehavior
{
    /// <summary>
    /// The profile list goes to the AV1 base before the device info, which is the reverse of the
    /// argument order used by the H.264, HEVC and MPEG-2 bases.
    /// </summary>
    public VideoDecoderAv1Cuvid(INvidiaCodecInfo nvidiaCodecInfo, Av1ProfileWithLevelList profilesWithLevel)
        : base(profilesWithLevel, nvidiaCodecInfo.DeviceInfo, nvidiaCodecInfo.CommandGenerator)
    {
        Name = nvidiaCodecInfo.Name;
        SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
        NvidiaCodecInfo = nvidiaCodecInfo;
        Description = nvidiaCodecInfo.Description;
        MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;

        SupportedColorFormats = NvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);
        // These are fixed values here, whereas the nvdec AV1 variant reads the shared Nvidia
        // default and base priority.
        IsEnabledByDefault = false;
        DefaultPriority = 0;
    }

    public int? MaxMacroBlocks { get; }

    public override bool IsEnabledByDefault { get; }
    public override int DefaultPriority { get; }

    public INvidiaCodecInfo NvidiaCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        return new av1_cuvid();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NvEncDec;
    public override string FrameworkCodec => "av1_cuvid";
    public override string SecondaryFrameworkCodec { get; }
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new NvidiaDecoderBehavior();
}
