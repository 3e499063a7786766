/*
 * Wraps ffmpeg's vp8_qsv decoder as a hardware codec for a single QuickSync device. Unlike the
 * VC-1 variant, the base constructor receives the profile list first and the device info second.
 * Name, description, device info, command generator and the per-device codec tag all come from the
 * IQsvCodecInfo argument. Behavior hands out a fresh QuickSyncDecoderBehavior on every read, and
 * CreateFfmpegDecoder builds a new vp8_qsv instance.
 */
using Emby.Codecs.QuickSync.Codecs.Behavior;
using Emby.Codecs.QuickSync.Codecs.Common;
using Emby.Codecs.QuickSync.Interfaces;
using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Codecs.QuickSync.Codecs.Decoders;

/// <summary>
/// Video Codec VP8 Qsv
/// </summary>
/// <seealso cref="VideoDecoderVP8Base" />
public sealed class VideoDecoderVp8Qsv : VideoDecoderVP8Base, IQsvCodec, IHasVideoDecoderBehavior
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VideoDecoderVp8Qsv"/> class.
    /// </summary>
    /// <param name="qsvCodecInfo">The QSV codec information.</param>
    /// <param name="profilesWithLevel">The profiles with level.</param>
    public VideoDecoderVp8Qsv(IQsvCodecInfo qsvCodecInfo, Vp8ProfileWithLevelList profilesWithLevel) : base(profilesWithLevel, qsvCodecInfo.DeviceInfo, qsvCodecInfo.CommandGenerator)
    {
        Name = qsvCodecInfo.Name;
        // Copies the tag built by QsvCodecInfo, "devid" plus the device id, with "_dx11" added
        // when the device uses D3D11.
        SecondaryFrameworkCodec = qsvCodecInfo.SecondaryCodecTag;
        QsvCodecInfo = qsvCodecInfo;
        Description = qsvCodecInfo.Description;

        // The result is nv12 alone, or nv12 and p010 when one of the VP8 profiles has bit depth
        // 10.
        SupportedColorFormats = QsvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);

        IsEnabledByDefault = QuickSync.QsvDecodersEnableByDefault;
        // Computed as base priority minus adapter index plus offset, where the offset is -5
        // without D3D11 and 0 with it. For example, adapter 0 on D3D11 keeps the base value.
        DefaultPriority = QuickSync.QsvDecodersDefaultBasePriority - qsvCodecInfo.DeviceInfo.Adapter + qsvCodecInfo.PriorityOffset;
    }

    /// <inheritdoc />
    public override bool IsEnabledByDefault { get; }

    /// <inheritdoc />
    public override int DefaultPriority { get; }

    /// <inheritdoc />
    public IQsvCodecInfo QsvCodecInfo { get; }

    /// <inheritdoc />
    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder() => new vp8_qsv();

    /// <inheritdoc />
    public override SecondaryFrameworks SecondaryFramework { get => SecondaryFrameworks.QuickSync; }

    /// <inheritdoc />
    public override string FrameworkCodec => "vp8_qsv";

    /// <inheritdoc />
    public override string SecondaryFrameworkCodec { get; }

    /// <inheritdoc />
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new QuickSyncDecoderBehavior();
}
