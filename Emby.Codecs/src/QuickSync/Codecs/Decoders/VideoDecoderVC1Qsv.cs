/*
 * Exposes ffmpeg's vc1_qsv decoder as a hardware codec bound to one QuickSync device. Every
 * device-specific value comes from the IQsvCodecInfo passed in: name, description, device info,
 * command generator and the SecondaryFrameworkCodec tag, which varies with the device id and D3D11
 * use. Each read of the explicit Behavior property returns a new QuickSyncDecoderBehavior, and
 * CreateFfmpegDecoder returns a new vc1_qsv object.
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
/// Video Codec VC-1 Qsv
/// </summary>
/// <seealso cref="VideoDecoderVC1Base" />
public sealed class VideoDecoderVC1Qsv : VideoDecoderVC1Base, IQsvCodec, IHasVideoDecoderBehavior
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VideoDecoderVC1Qsv"/> class.
    /// </summary>
    /// <param name="qsvCodecInfo">The QSV codec information.</param>
    /// <param name="profilesWithLevel">The profiles with level.</param>
    public VideoDecoderVC1Qsv(IQsvCodecInfo qsvCodecInfo, Vc1ProfileWithLevelList profilesWithLevel) : base(qsvCodecInfo.DeviceInfo, profilesWithLevel, qsvCodecInfo.CommandGenerator)
    {
        Name = qsvCodecInfo.Name;
        // The tag has the form "devid{DeviceId}", with "_dx11" appended on D3D11 devices, as built
        // by QsvCodecInfo.
        SecondaryFrameworkCodec = qsvCodecInfo.SecondaryCodecTag;
        QsvCodecInfo = qsvCodecInfo;
        Description = qsvCodecInfo.Description;

        // Always includes nv12, plus p010 when the VC-1 profile list holds a 10-bit profile.
        SupportedColorFormats = QsvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);

        IsEnabledByDefault = QuickSync.QsvDecodersEnableByDefault;
        // Priority drops by one per adapter index and by five more on devices that are not D3D11.
        // For example, adapter 1 without D3D11 gets the base minus 6.
        DefaultPriority = QuickSync.QsvDecodersDefaultBasePriority - qsvCodecInfo.DeviceInfo.Adapter + qsvCodecInfo.PriorityOffset;
    }

    /// <inheritdoc />
    public override bool IsEnabledByDefault { get; }

    /// <inheritdoc />
    public override int DefaultPriority { get; }

    /// <inheritdoc />
    public IQsvCodecInfo QsvCodecInfo { get; }

    /// <inheritdoc />
    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder() => new vc1_qsv();

    /// <inheritdoc />
    public override SecondaryFrameworks SecondaryFramework { get => SecondaryFrameworks.QuickSync; }

    /// <inheritdoc />
    public override string FrameworkCodec => "vc1_qsv";

    /// <inheritdoc />
    public override string SecondaryFrameworkCodec { get; }

    /// <inheritdoc />
    public override bool IsHardwareCodec => true;

    /// <inheritdoc />
    IVideoDecoderBehavior IHasVideoDecoderBehavior.Behavior => new QuickSyncDecoderBehavior();
}
