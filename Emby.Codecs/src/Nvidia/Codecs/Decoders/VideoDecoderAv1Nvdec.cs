/*
 * Registers an AV1 decoder that uses ffmpeg's generic av1 decoder together with the NvEncDec
 * secondary framework on an Nvidia device. Identity fields and the macroblock limit come from the
 * injected codec info. Color formats are derived from the AV1 profile list. Unlike the cuvid
 * variant, it takes its default enablement from the shared Nvidia setting. Its priority is the
 * shared base priority reduced by the adapter index.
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

public sealed class VideoDecoderAv1Nvdec : VideoDecoderAv1Base, INvidiaCodec, IHasVideoDecoderBehavior
{
    public VideoDecoderAv1Nvdec(INvidiaCodecInfo nvidiaCodecInfo, Av1ProfileWithLevelList profilesWithLevel)
        : base(profilesWithLevel, nvidiaCodecInfo.DeviceInfo, nvidiaCodecInfo.CommandGenerator)
    {
        Name = nvidiaCodecInfo.Name;
        SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
        NvidiaCodecInfo = nvidiaCodecInfo;
        Description = nvidiaCodecInfo.Description;
        MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;

        SupportedColorFormats = NvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);
        IsEnabledByDefault = Nvidia.NvidiaDecodersEnableByDefault;
        // Each adapter index lowers the priority by one, so adapter 0 keeps the base value and
        // adapter 2 gets the base minus 2, and the same decoder on different adapters gets
        // different priorities.
        DefaultPriority = Nvidia.NvidiaDecodersDefaultBasePriority - nvidiaCodecInfo.DeviceInfo.Adapter;
    }

    public int? MaxMacroBlocks { get; }

    public override bool IsEnabledByDefault { get; }
    public override int DefaultPriority { get; }

    public INvidiaCodecInfo NvidiaCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        return new OpenMediaAv1Decoder();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NvEncDec;
    public override string FrameworkCodec => "av1";
    public override string SecondaryFrameworkCodec { get; }
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new NvidiaDecoderBehavior();
}
