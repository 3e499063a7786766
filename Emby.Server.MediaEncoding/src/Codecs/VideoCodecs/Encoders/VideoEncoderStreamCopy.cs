/*
 * Stands for passing the video stream through without re-encoding: it reports the framework codec
 * "copy", builds no ffmpeg encoder and no encoder parameters, lists no compatible decoder
 * frameworks and accepts every set of transcoding demands without checking them. The base class
 * gets no command generator, no profile and level information, and the default software device
 * info, so it is never counted as a hardware codec.
 */
using System;
using System.Collections.Generic;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.Devices;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using MediaBrowser.Controller.MediaEncoding;
using FfmpegVideoEncoderBase = Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

/// <summary>
/// Standard video copy handling that allows for specified bypass.
/// </summary>
public sealed class VideoEncoderStreamCopy : VideoEncoderBase, ICopyCodec
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VideoEncoderStreamCopy"/> class.
    /// </summary>
    public VideoEncoderStreamCopy()
        : base(null, null, SoftwareCodecDeviceInfo.Default)
    {
        // The constructor sets only this name; every other value comes from the fixed overrides
        // and the base call.
        Name = "Copy video stream";
    }

    /// <inheritdoc />
    public override bool IsHardwareCodec => false;

    /// <inheritdoc />
    public override FfmpegVideoEncoderBase? CreateFfmpegEncoder() => null;

    /// <inheritdoc />
    public override string FrameworkCodec => "copy";

    /// <inheritdoc />
    public override VideoMediaTypes VideoMediaType => VideoMediaTypes.Stream;

    /// <inheritdoc />
    public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks => Array.Empty<SecondaryFrameworks>();

    /// <inheritdoc />
    public override bool SupportsParameters => false;

    /// <inheritdoc />
    public override EncoderParametersBase? CreateEncoderParameters(CodecParameterContext parameterContext)
        => null;

    /// <inheritdoc />
    public override bool CheckTranscodingDemands(
        DemandsList demands,
        EncoderParametersBase? parameters,
        ValidationLog log)
        => true;
}
