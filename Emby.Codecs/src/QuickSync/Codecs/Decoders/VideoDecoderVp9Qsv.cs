/*
 * Presents ffmpeg's vp9_qsv decoder as a hardware codec tied to one QuickSync device. As in the
 * VP8 variant, the base constructor takes the profile list before the device info. All
 * device-dependent values, including the tag that differs by device id and D3D11 use, are copied
 * from the IQsvCodecInfo argument. Each access to Behavior creates a new QuickSyncDecoderBehavior,
 * and CreateFfmpegDecoder creates a new vp9_qsv object.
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
/// Video Codec VP9 Qsv
/// </summary>
/// <seealso cref="VideoDecoderVP9Base" />
public sealed class VideoDecoderVp9Qsv : VideoDecoderVP9Base, IQsvCodec, IHasVideoDecoderBehavior
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VideoDecoderVp9Qsv"/> class.
    /// </summary>
    /// <param name="qsvCodecInfo">The QSV codec information.</param>
    /// <param name="profilesWithLevel">The profiles with level.</param>
    public VideoDecoderVp9Qsv(IQsvCodecInfo qsvCodecInfo, Vp9ProfileWithLevelList profilesWithLevel) : base(profilesWithLevel, qsvCodecInfo.DeviceInfo, qsvCodecInfo.CommandGenerator)
    {
        Name = qsvCodecInfo.Name;
        // Takes QsvCodecInfo's tag: "devid" followed by the device id, with "_dx11" appended for
        // D3D11 devices.
        SecondaryFrameworkCodec = qsvCodecInfo.SecondaryCodecTag;
        QsvCodecInfo = qsvCodecInfo;
        Description = qsvCodecInfo.Description;

        // A VP9 profile list containing a 10-bit profile gives nv12 and p010, and any other list
        // gives nv12 only.
        SupportedColorFormats = QsvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);

        IsEnabledByDefault = QuickSync.QsvDecodersEnableByDefault;
        // Each adapter index lowers priority by one, and non-D3D11 devices lose five more. For
        // example, adapter 2 without D3D11 ends at the base minus 7.
        DefaultPriority = QuickSync.QsvDecodersDefaultBasePriority - qsvCodecInfo.DeviceInfo.Adapter + qsvCodecInfo.PriorityOffset;
    }

    /// <inheritdoc />
    public override bool IsEnabledByDefault { get; }

    /// <inheritdoc />
    public override int DefaultPriority { get; }

    /// <inheritdoc />
    public IQsvCodecInfo QsvCodecInfo { get; }

    /// <inheritdoc />
    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder() => new vp9_qsv();

    /// <inheritdoc />
    public override SecondaryFrameworks SecondaryFramework { get => SecondaryFrameworks.QuickSync; }

    /// <inheritdoc />
    public override string FrameworkCodec => "vp9_qsv";

    /// <inheritdoc />
    public override string SecondaryFrameworkCodec { get; }

    /// <inheritdoc />
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new QuickSyncDecoderBehavior();
}
