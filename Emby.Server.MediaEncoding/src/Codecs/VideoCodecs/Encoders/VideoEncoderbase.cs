#pragma warning disable CS1591

using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Ffmpeg.Model;
using MediaBrowser.Controller.MediaEncoding;
using FfmpegVideoEncoderBase = Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

/// <summary>
/// Represents an FFmpeg video encoder capable of encoding video frames using transcoding.
/// </summary>
public abstract class VideoEncoderBase : VideoCodecBase
{
    private IReadOnlyList<ColorFormats>? supportedColorFormats;

    /// <summary>
    /// Initializes a new instance of the <see cref="VideoEncoderBase"/> class.
    /// </summary>
    /// <param name="commandGenerator">The command generator for generating this codecs top level commands.</param>
    /// <param name="profileAndLevelInformation">The information for valid profiles and levels this codec supports.</param>
    /// <param name="codecDeviceInfo">This codecs required device information.</param>
    protected VideoEncoderBase(
        IVideoEncoderCommands commandGenerator,
        IList<ProfileLevelInformation> profileAndLevelInformation,
        ICodecDeviceInfo codecDeviceInfo)
        : base(profileAndLevelInformation, codecDeviceInfo)
    {
        // Without a generator, VideoEncoderCommandsDefault is used; its SetEncoderParameters
        // always returns false, so SetEncoderParameters below then reports that no parameters were
        // created.
        CommandGenerator = commandGenerator ?? new VideoEncoderCommandsDefault();
    }

    /// <inheritdoc/>
    public override CodecDirections Direction => CodecDirections.Encoder;

    /// <inheritdoc/>
    public sealed override IReadOnlyList<ColorFormats> SupportedColorFormats
    {
        get
        {
            // When the field is null, it is built from the pixel formats of a newly created FFmpeg
            // encoder.
            if (supportedColorFormats == null)
            {
                FfmpegVideoEncoderBase? encoderBase = CreateFfmpegEncoder();
                // If CreateFfmpegEncoder returns null, the field stays null, so the next read
                // calls CreateFfmpegEncoder again.
                supportedColorFormats = encoderBase?.SupportedPixelFormats.Select(e => e.ColorFormat).ToList().AsReadOnly();
            }

            return supportedColorFormats;
        }

        // Subclasses may supply their own list; assigning null makes the next read rebuild it from
        // the FFmpeg encoder.
        protected set => supportedColorFormats = value;
    }

    /// <summary>
    /// Gets the command generator responsible for building the FFmpeg command associated with encoding a video frame.
    /// </summary>
    public virtual IVideoEncoderCommands CommandGenerator { get; }

    /// <summary>
    /// Creates a new instance of the FFmpeg encoder codec.
    /// </summary>
    /// <returns>The encoder codec.</returns>
    public abstract FfmpegVideoEncoderBase? CreateFfmpegEncoder();

    /// <summary>
    /// Gets a value indicating whether this encoder supports encoder parameters.
    /// </summary>
    public abstract bool SupportsParameters { get; }

    /// <summary>
    /// Creates the encoder parameters for this encoder.
    /// </summary>
    /// <param name="parameterContext">The context the parameters are created for.</param>
    /// <returns>The encoder parameters.</returns>
    public abstract EncoderParametersBase CreateEncoderParameters(CodecParameterContext parameterContext);

    /// <summary>
    /// Gets the decoder frameworks this encoder can be chained with.
    /// </summary>
    public abstract IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks { get; }

    /// <summary>
    /// Returns whether a decoder is supported for chaining with an encoder codec.
    /// </summary>
    /// <param name="demands">The Demands list.</param>
    /// <param name="decoder">The decoder codec to check.</param>
    /// <param name="log">A validation report describing the circumstances in which this codec supports transcoding, or any remedy to be taken if required.</param>
    /// <returns>Returns whether a decoder is supported for chaining with an encoder codec.</returns>
    public bool SupportsDecoder(DemandsList demands, VideoDecoderBase decoder, ValidationLog log)
    {
        // Ignore software decoders
        if (!decoder.IsHardwareCodec || !IsHardwareCodec)
        {
            // The pairing check applies only when both sides are hardware codecs; if either side
            // is software, the pair is accepted without a log entry.
            return true;
        }

        // Verify the encoder and the decoder are compatible
        if (!CompatibleDecoderFrameworks.Contains(decoder.SecondaryFramework))
        {
            // The mismatch is logged before rejecting, so the validation report shows why this
            // pairing failed.
            log.AddNoMatch(
                string.Format(
                    CultureInfo.InvariantCulture,
                    "Encoder is not compatible with '{0}' decoders",
                    decoder.SecondaryFramework));
            return false;
        }

        // The subclass hook runs only for hardware pairs whose decoder framework is in
        // CompatibleDecoderFrameworks.
        return SupportsDecoderCore(demands, decoder, log);
    }

    /// <summary>
    /// Returns whether a decoder is supported for chaining with an encoder codec.
    /// </summary>
    /// <param name="demands">The Demands list.</param>
    /// <param name="decoder">The decoder codec to check.</param>
    /// <param name="log">A validation report describing the circumstances in which this codec supports transcoding, or any remedy to be taken if required.</param>
    /// <returns>Returns whether a decoder is supported for chaining with an encoder codec.</returns>
    protected virtual bool SupportsDecoderCore(DemandsList demands, VideoDecoderBase decoder, ValidationLog log)
    {
        // By default, any decoder that passed the framework check is accepted.
        return true;
    }

    /// <summary>
    /// Checks if the <paramref name="demands"/> are compatible with this codec when generating a transcoding stream.
    /// </summary>
    /// <param name="demands">The demands to check for compatibility.</param>
    /// <param name="parameters">The encoder parameters to check for compatibility against.</param>
    /// <param name="log">A validation report describing the circumstances in which this codec supports transcoding, or any remedy to be taken if required.</param>
    /// <returns>A bool indicating if all requirements are supported by this codec.</returns>
    public virtual bool CheckTranscodingDemands(DemandsList demands, EncoderParametersBase parameters, ValidationLog log)
    {
        var outputDemand = demands.Get<VideoOutputDemand>();

        // Check for hardware codecs when not allowed
        if (!outputDemand.AllowHardwareAcceleration && IsHardwareCodec)
        {
            // This runs before the codec match, so a disallowed hardware encoder is rejected for
            // that reason even if its codec also differs.
            log.AddNoMatch("Use of hardware accelerated codecs is not allowed");
            return false;
        }

        // Match codec with request
        if (outputDemand.VideoMediaType != VideoMediaType)
        {
            log.AddNoMatch(
                string.Format(
                    CultureInfo.InvariantCulture,
                    "Encoder ({0}) does not match required codec ({1})",
                    VideoMediaType,
                    outputDemand.VideoMediaType));
            return false;
        }

        // Validate resolution is supported by this codec
        if (outputDemand.OutputWidth.HasValue)
        {
            // Bounds are inclusive: a width equal to MaxWidth or MinWidth passes. If either the
            // demand or the limit has no value, that check is skipped.
            if (MaxWidth.HasValue)
            {
                if (outputDemand.OutputWidth.Value > MaxWidth.Value)
                {
                    log.AddNoMatch(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "Frame width ({0}) exceeds maximum supported width ({1})",
                            outputDemand.OutputWidth,
                            MaxWidth));
                    return false;
                }
            }

            if (MinWidth.HasValue)
            {
                if (outputDemand.OutputWidth.Value < MinWidth.Value)
                {
                    log.AddNoMatch(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "Frame width ({0}) is below minimum supported width ({1})",
                            outputDemand.OutputWidth,
                            MinWidth));
                    return false;
                }
            }

            // WidthAlignment must be nonzero, because the remainder by 0 throws. A misaligned
            // width is only logged at debug level and never rejects. For example, 1366 with
            // alignment 16 leaves 6, so it is logged but still accepted.
            if (WidthAlignment.HasValue)
            {
                if (outputDemand.OutputWidth.Value % WidthAlignment.Value != 0)
                {
                    log.AddDebug(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "Frame width ({0}) does not meet alignment requirement ({1})",
                            outputDemand.OutputWidth,
                            WidthAlignment));
                }
            }
        }

        // Height follows the same rules as width: inclusive bounds, and misalignment is logged but
        // not rejected.
        if (outputDemand.OutputHeight.HasValue)
        {
            if (MaxHeight.HasValue)
            {
                if (outputDemand.OutputHeight.Value > MaxHeight.Value)
                {
                    log.AddNoMatch(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "Frame height ({0}) exceeds maximum supported height ({1})",
                            outputDemand.OutputHeight,
                            MaxHeight));
                    return false;
                }
            }

            if (MinHeight.HasValue)
            {
                if (outputDemand.OutputHeight.Value < MinHeight.Value)
                {
                    log.AddNoMatch(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "Frame height ({0}) is below minimum supported height ({1})",
                            outputDemand.OutputHeight,
                            MinHeight));
                    return false;
                }
            }

            // HeightAlignment must be nonzero, because the remainder by 0 throws.
            if (HeightAlignment.HasValue)
            {
                if (outputDemand.OutputHeight.Value % HeightAlignment.Value != 0)
                {
                    log.AddDebug(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "Frame height ({0}) does not meet alignment requirement ({1})",
                            outputDemand.OutputHeight,
                            HeightAlignment));
                }
            }
        }

        // Only an upper bitrate bound is enforced; there is no minimum rate check.
        if (outputDemand.RequestedBitRate.HasValue)
        {
            if (MaxBitRate.HasValue)
            {
                if (outputDemand.RequestedBitRate.Value > MaxBitRate.Value)
                {
                    log.AddNoMatch(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "Bitrate ({0}) exceeds maximum supported rate ({1})",
                            outputDemand.RequestedBitRate,
                            MaxBitRate));
                    return false;
                }
            }
        }

        // None of these checks look at the encoder parameters; subclasses can override this method
        // to add parameter checks.
        return true;
    }

    /// <summary>
    /// Sets the parameters for the video stream encoder.
    /// </summary>
    /// <param name="command">The FFmpeg command to update to force this codec in transcoding.</param>
    /// <param name="encoderParameters">The encoder parameters to match on.</param>
    /// <param name="demands">The list of all know demands and requirements to match this codec.</param>
    /// <returns>Tru if a set of parameters were created.</returns>
    public bool SetEncoderParameters(FfmpegCommand command, EncoderParametersBase encoderParameters, DemandsList demands)
    {
        // The output demand is taken from the demands list and passed alongside it, so generators
        // do not have to look it up themselves.
        return CommandGenerator.SetEncoderParameters(
            command,
            this,
            encoderParameters,
            demands,
            demands.Get<VideoOutputDemand>());
    }
}
