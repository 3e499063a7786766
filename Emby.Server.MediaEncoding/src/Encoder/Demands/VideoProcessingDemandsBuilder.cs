/*
 * Builds the ordered list of video-processing demands for one transcoding job: rotation, scaling,
 * deinterlacing, subtitle overlay, subtitle burn-in, closed-caption source, 3D crop and color
 * conversion. Each helper inspects the job state and returns a demand or null, and
 * BuildProcessingDemands adds every result to one DemandsList in a fixed order. Color conversion
 * is computed last because it reads that list to see whether subtitle demands were added. Sizes
 * for scaling and 3D cropping come out either as fixed pixel numbers or as filter expressions over
 * iw, ih, dar and sar. Subtitle options are read once, in the constructor, and reused for every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.IO;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.Subtitles;
using Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing;
using Emby.Media.Model.Streams;
using VideoStream = Emby.Media.Model.Streams.VideoStream;

namespace Emby.Server.MediaEncoding.Encoder.Demands;

public sealed class VideoProcessingDemandsBuilder
{
    private readonly IApplicationPaths applicationPaths;
    private readonly IFileSystem fileSystem;
    private readonly EncodingDiagnosticOptions diagnosticOptions;
    /// <summary>
    /// Snapshot taken once in the constructor, so subtitle settings changed later are not seen by
    /// this builder instance.
    /// </summary>
    private readonly SubtitleOptions subtitleOptions;
    private readonly ValidationLog log;
    private readonly ISubtitleEncoder subtitleEncoder;

    public VideoProcessingDemandsBuilder(IServerApplicationHost appHost, EncodingDiagnosticOptions diagnosticOptions, ValidationLog log)
    {
        this.log = log;
        fileSystem = appHost.Resolve<IFileSystem>();
        subtitleEncoder = appHost.Resolve<ISubtitleEncoder>();
        applicationPaths = appHost.Resolve<IServerConfigurationManager>().ApplicationPaths;

        subtitleOptions = appHost.Resolve<IEncodingSubtitleOptionsManager>().GetSubtitleOptions();

        this.diagnosticOptions = diagnosticOptions;
    }

    /// <summary>
    /// Returns every demand in a fixed order, and null results from the helpers are passed to Add
    /// unchanged. The color conversion step must stay after the subtitle steps because it checks
    /// the list for their demand types.
    /// </summary>
    public DemandsList BuildProcessingDemands(VideoStream videoStream, EncodingJobInfo state)
    {
        var requestedOptions = state.BaseRequest;

        var list = new DemandsList(videoStream);

        // a) In case stream/video has a rotation metadata, we add rotation demand, and we swap height/width for scaling calculations
        var videoSize = videoStream.VideoSize;
        // A null or zero rotation adds no demand. For a rotation of 90 the demand is -90, which
        // undoes the stored rotation.
        if (videoStream.Rotation is { } rotation && rotation != 0)
        {
            // We add a negative rotation demand. I.e: if the video is rotated by 90 degrees, we need to rotate it -90 degrees.
            list.Add(BuildRotationDemand(-rotation));

            // If the rotation angle is not a multiple of 180 degrees (e.g.: 90, 270) we need to swap width & height.
            var odd = Math.Abs(rotation % 180) == 90;
            // The swap happens for 90 and 270, and also for -90, because Math.Abs(-90 % 180) is
            // 90. A rotation of 180 gives 0 and keeps the size.
            if (odd && videoSize is not null)
            {
                // For example, 1920x1080 with rotation 90 becomes 1080x1920, so the width and
                // height limits apply to the picture as it is displayed.
                videoSize = new Resolution(videoSize.Value.Height, videoSize.Value.Width);
            }
        }

        // b) Scaling
        if (!diagnosticOptions.TranscodingOptions.DisableScaling)
        {
            // Uses the possibly swapped size, so the max width and height are measured against the
            // upright picture.
            list.Add(BuildScalingDemand(videoSize, requestedOptions.MaxWidth, requestedOptions.MaxHeight));
        }

        // c) Deinterlacing
        list.Add(BuildDeinterlaceDemand(state, true));

        // d) SubtitleOverlay
        // d) BurnInSubtitles
        // d) ClosedCaptionSource
        if (!diagnosticOptions.TranscodingOptions.DisableStreamSubtitles)
        {
            // The three subtitle helpers run together, and the color conversion step below depends
            // on whether the overlay or burn-in demand came back non-null.
            list.Add(BuildSubtitleOverlayDemand(state));
            list.Add(BuildSubtitleBurnInDemand(state));
            list.Add(BuildClosedCaptionSourceDemand(state));
        }

        // e) Crop
        list.Add(BuildCrop3dDemand(state));

        // f) Pixel Conversion ( {CPU,GPU}:X -> {CPU,GPU}:Y )
        // f) Tone-mapping
        list.Add(BuildColorConversionDemand(state, list));

        return list;
    }

    /// <summary>
    /// Returns null when the calculated output color format equals the source pixel format's color
    /// format, so no conversion is requested. Otherwise it marks the demand for tone mapping where
    /// that applies.
    /// </summary>
    private ColorConversionDemand BuildColorConversionDemand(EncodingJobInfo state, DemandsList demands)
    {
        var videoStream = state.VideoStream.AsVideoStream();

        var demand = CalculateColorConversionDemand(state, demands);

        // short-circuit, in case the source format is already the output format
        if (demand?.OutputColorFormat == videoStream.PixelFormat?.ColorFormat)
        {
            return null;
        }

        // Tone mapping is checked only after the short-circuit, so it is never flagged when the
        // format stays the same.
        CheckForToneMapping(demand!, state);

        return demand;
    }

    /// <summary>
    /// Flags tone mapping only for 10-bit p010 or yuv420p10 sources whose transfer is SMPTE 2084
    /// (PQ). It stores the source stream on the demand for later use.
    /// </summary>
    private void CheckForToneMapping(ColorConversionDemand colorConversionDemand, EncodingJobInfo state)
    {
        var videoStream = state.VideoStream.AsVideoStream();
        if (videoStream.PixelFormat.ColorFormat is not (ColorFormats.p010 or ColorFormats.yuv420p10))
        {
            return;
        }

        if (videoStream.ColorTransfer != ColorTransfers.smpte2084)
        {
            return;
        }

        colorConversionDemand.IsToneMappingDesired = true;
        colorConversionDemand.SourceVideo = videoStream;
    }

    /// <summary>
    /// Starts from 8-bit nv12 and keeps that when a subtitle burn-in or overlay demand exists or
    /// the job is HLS. Otherwise it takes the requested bit depth for the output codec (8 if none)
    /// and caps it at the source depth. For example, a 10-bit request on an 8-bit source becomes 8
    /// and gives nv12.
    /// </summary>
    private ColorConversionDemand CalculateColorConversionDemand(EncodingJobInfo state, DemandsList demands)
    {
        var videoStream = state.VideoStream.AsVideoStream();

        var codec = state.OutputVideoCodec;

        var demand = new ColorConversionDemand();

        demand.OutputColorFormat = ColorFormats.nv12;
        demand.BitDepth = 8;

        if (demands.ContainsKey(typeof(SubtitleBurnInDemand))
            || demands.ContainsKey(typeof(SubtitleOverlayDemand)))
        {
            return demand;
        }

        if (state.TranscodingType == TranscodingJobType.Hls)
        {
            return demand;
        }

        demand.BitDepth = state.GetRequestedVideoBitDepth(codec) ?? 8;

        // A source with no known bit depth fails the > 0 test, so no cap is applied.
        if (videoStream.BitDepth > 0 && demand.BitDepth > videoStream.BitDepth)
        {
            demand.BitDepth = videoStream.BitDepth.Value;
        }

        // For 0 and for unsupported depths such as 12, OutputColorFormat keeps its nv12 default;
        // only the warning marks the unsupported case.
        switch (demand.BitDepth)
        {
            case 0: // not requested so not relevant
                break;
            case 8:
                demand.OutputColorFormat = ColorFormats.nv12;
                break;
            case 10:
                demand.OutputColorFormat = ColorFormats.p010;
                break;
            default:
                log.AddWarning("{0}: BitDepth {1} is currently not supported.", "DemandsBuilder", demand.BitDepth);
                break;
        }

        return demand;
    }

    /// <summary>
    /// Returns null unless both a requested output width and a 3D format are known, or when the
    /// format is not one of the four handled cases.
    /// </summary>
    private Crop3dDemand BuildCrop3dDemand(EncodingJobInfo state)
    {
        var requestedOptions = state.BaseRequest;
        var video3DFormat = state.MediaSource.Video3DFormat;
        if (requestedOptions.Width is null || video3DFormat is null)
        {
            return null;
        }

        var crop = new Crop3dDemand();

        switch (video3DFormat)
        {
            // The first crop keeps one eye's half of the frame. Half formats are then stretched
            // back by 2 on that axis, while full formats need no stretch.
            case Video3DFormat.HalfSideBySide:
                crop.Crop1W = "iw/2";
                crop.Crop1H = "ih";
                crop.Scale1W = "iw*2";
                crop.Scale1H = "ih";
                break;
            case Video3DFormat.FullSideBySide:
                crop.Crop1W = "iw/2";
                crop.Crop1H = "ih";
                break;
            case Video3DFormat.HalfTopAndBottom:
                crop.Crop1W = "iw";
                crop.Crop1H = "ih/2";
                crop.Scale1W = "iw";
                crop.Scale1H = "ih*2";
                break;
            case Video3DFormat.FullTopAndBottom:
                crop.Crop1W = "iw";
                crop.Crop1H = "ih/2";
                break;
            default:
                return null;
        }
        // The second crop trims to the display aspect ratio and centers on the offsets derived
        // from sar.
        crop.Crop2W = "min(iw,ih*dar)";
        crop.Crop2H = "min(ih,iw/dar)";
        crop.Crop2X = "(iw-min(iw,iw*sar))/2";
        crop.Crop2Y = "(ih-min(ih,ih/sar))/2";
        crop.Scale2W = string.Format(CultureInfo.InvariantCulture, "{0:D}", requestedOptions.Width);
        // The height follows the width divided by dar and is rounded down to an even number. For
        // example, width 1000 with dar 16/9 gives 562.5, then trunc(281.25)*2 = 562.
        crop.Scale2H = string.Format(CultureInfo.InvariantCulture, "trunc({0:D}/dar/2)*2", requestedOptions.Width);

        return crop;
    }

    /// <summary>
    /// Returns null when there is no video stream or it is not interlaced. When forced, any
    /// interlaced source gets a demand; otherwise only a per-codec "deinterlace" option equal to
    /// "true", ignoring case, triggers one.
    /// </summary>
    private DeinterlaceDemand BuildDeinterlaceDemand(EncodingJobInfo state, bool forceDeinterlaceIfSourceIsInterlaced)
    {
        var videoStream = state.VideoStream;
        if (videoStream is null || !videoStream.IsInterlaced)
        {
            return null;
        }

        var videoCodec = videoStream.Codec;

        var hasDeinterlaceFilter = videoCodec.IsNotEmpty()
                                   && StringHelper.EqualsIgnoreCase(state.BaseRequest.GetOption(videoCodec, "deinterlace"), "true");

        if (forceDeinterlaceIfSourceIsInterlaced || hasDeinterlaceFilter)
        {
            return new DeinterlaceDemand();
        }

        return null;
    }

    /// <summary>
    /// A null angle yields no demand.
    /// </summary>
    private RotationDemand BuildRotationDemand(int? rotationAngle)
    {
        if (rotationAngle is not null)
        {
            return new RotationDemand(rotationAngle.Value);
        }

        return null;
    }

    /// <summary>
    /// With a known source size, it asks the helper for a fixed output size and emits pixel numbers
    /// only if that differs from the source. Without a size, it builds expressions from whichever
    /// limits were given.
    /// </summary>
    private ScalingDemand BuildScalingDemand(Resolution? videoSize, int? requestedMaxWidth, int? requestedMaxHeight)
    {
        string width = null;
        string height = null;

        if (videoSize is not null)
        {
            var newSize = EncodingHelpers.GetFixedOutputSize(
                videoSize,
                requestedMaxWidth,
                requestedMaxHeight);

            // An unchanged or absent result leaves width null, so the method returns null and no
            // scaling happens.
            if (newSize.HasValue && newSize != videoSize.Value)
            {
                width = string.Format(CultureInfo.InvariantCulture, "{0:D}", newSize.Value.Width);
                height = string.Format(CultureInfo.InvariantCulture, "{0:D}", newSize.Value.Height);
            }
        }
        else if (requestedMaxWidth.HasValue && requestedMaxHeight.HasValue)
        {
            // Both limits apply: width is the smaller of the display width max(iw, ih*dar) and the
            // tighter limit, rounded down to even. For example, a 1920x1080 16:9 source with
            // limits 1280x720 gives min(1920, min(1280, 720*16/9 = 1280)) = 1280.
            width = string.Format(
                CultureInfo.InvariantCulture,
                "trunc(min(max(iw,ih*dar),min({0:D},{1:D}*dar))/2)*2",
                requestedMaxWidth.Value,
                requestedMaxHeight.Value);

            height = string.Format(
                CultureInfo.InvariantCulture,
                "trunc(min(max(iw/dar,ih),min({0:D}/dar,{1:D}))/2)*2",
                requestedMaxWidth.Value,
                requestedMaxHeight.Value);
        }
        else if (requestedMaxWidth.HasValue)
        {
            width = string.Format(
                CultureInfo.InvariantCulture,
                "trunc(min(max(iw,ih*dar),{0:D})/2)*2",
                requestedMaxWidth.Value);

            // Height follows the chosen output width divided by dar, rounded down to even.
            height = "trunc(ow/dar/2)*2";
        }
        else if (requestedMaxHeight.HasValue)
        {
            // Width follows the output height times the aspect ratio a, rounded down to even.
            width = "trunc(oh*a/2)*2";

            height = string.Format(
                CultureInfo.InvariantCulture,
                "min(max(iw/dar,ih),{0:D})",
                requestedMaxHeight.Value);
        }

        // A null width means there was nothing to scale: either the size is unchanged or no limit
        // was requested.
        if (width is null)
        {
            return null;
        }

        return new ScalingDemand(width, height);
    }

    /// <summary>
    /// Picks the first text subtitle stream marked for encoding and handles three sources: an
    /// external file, an EIA-608 closed-caption track, or an internal stream of the media file.
    /// Each source has its own checks that can return null with a warning. Shared timing, font and
    /// style fields are filled in afterwards.
    /// </summary>
    private SubtitleBurnInDemand BuildSubtitleBurnInDemand(EncodingJobInfo state)
    {
        // Default subtitle stream to show/burn-in
        var defaultSubtitleStream =
            state.SubtitleStreams.FirstOrDefault(i =>
                i.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Encode && i.OriginalStream.IsTextSubtitleStream);

        var videoStream = state.VideoStream.AsVideoStream();
        if (defaultSubtitleStream is null)
        {
            return null;
        }

        var demand = new SubtitleBurnInDemand();

        demand.IsExternal = defaultSubtitleStream.OriginalStream.IsExternal;

        var subtitleStreamSource = defaultSubtitleStream.OriginalStream.AsSubtitleStream();

        demand.SubtitleProcessingDemands = new DemandsList(subtitleStreamSource);

        double startTimeTicksOffset;
        string fallbackFontPath;
        string subtitlePath;
        CultureDto language;

        if (subtitleStreamSource.IsExternal)
        {
            demand.ExternalSubtitleStream = subtitleStreamSource;
            demand.ExternalSubtitleStream.Index = 0; // no 'real' index
            subtitlePath = defaultSubtitleStream.OriginalStream.Path;

            if (string.IsNullOrEmpty(subtitlePath))
            {
                log.AddWarning("BuildSubtitleBurnInDemand: External subtitle path is empty.");
                return null;
            }

            if (!fileSystem.FileExists(subtitlePath))
            {
                log.AddWarning("BuildSubtitleBurnInDemand: External subtitle file does not exist: {0}", subtitlePath);
                return null;
            }

            language = BaseItem.LocalizationManager.FindLanguageInfo(defaultSubtitleStream.OriginalStream);

            demand.SubtitlePath = subtitlePath;
            // Blocks on the task result to detect the file's character set, passing the stream's
            // language and protocol.
            demand.CharEncoding = subtitleEncoder.GetSubtitleFileCharacterSet(subtitlePath, language, defaultSubtitleStream.OriginalStream.Protocol, new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase), CancellationToken.None).Result;

            if (demand.ExternalSubtitleStream?.FrameSize is not null)
            {
                demand.InputStreamCanvasSize = demand.ExternalSubtitleStream.FrameSize.Value;
            }
            else if (videoStream?.VideoSize is { Width: > 0 } size)
            {
                // With no frame size on the subtitle, the canvas assumes 16:9 at the video width.
                // For example, width 1920 gives 1920/16*9 = 1080; width 1000 gives 562.5, which
                // Convert.ToInt32 rounds to the even 562.
                var height = size.Width / 16.0;
                height *= 9;
                demand.InputStreamCanvasSize = new Resolution(size.Width, Convert.ToInt32(height));
            }
        }
        else if (subtitleStreamSource.SubtitleCodec == SubtitleMediaTypes.eia_608)
        {
            // closed captions "subtitle" track
            // force CaptionSubtitleIndex to maintain consistent indices for burn-in
            switch (subtitleStreamSource.Index)
            {
                // Only stream indexes 100 and 101 are accepted, mapping to CCA and CCB. Any other
                // index drops the burn-in with a warning.
                case 100:
                    demand.ClosedCaptionType = ClosedCaptionType.CCA;
                    break;
                case 101:
                    demand.ClosedCaptionType = ClosedCaptionType.CCB;
                    break;
                default:
                    log.AddWarning("BuildSubtitleBurnInDemand: Invalid stream index for closed captions stream");
                    return null;
            }

            demand.InternalIndexInSubtitleStreams = state.InternalSubtitleStreamOffset;

            if (demand.ClosedCaptionType != ClosedCaptionType.None)
            {
                demand.ClosedCaptionDisableRealtimeMode = subtitleOptions.SubtitleOptionsClosedCaptions.DisableRealtimeMode;
                demand.ClosedCaptionUseClassicDisplayStyle = subtitleOptions.SubtitleOptionsClosedCaptions.UseClassicDisplayStyle;
            }
        }
        else
        {
            // A negative offset means the internal stream cannot be located, so no burn-in is
            // built.
            if (state.InternalSubtitleStreamOffset < 0)
            {
                log.AddWarning("BuildSubtitleBurnInDemand: Invalid stream offset for internal subtitle stream");
                return null;
            }

            // For internal subtitles, the media file itself is the subtitle input, and the stream
            // is selected by the offset.
            subtitlePath = state.MediaPath; // is video path
            demand.SubtitlePath = subtitlePath;
            demand.InternalIndexInSubtitleStreams = state.InternalSubtitleStreamOffset;
            if (subtitleStreamSource.FrameSize is not null)
            {
                demand.InputStreamCanvasSize = subtitleStreamSource.FrameSize.Value;
            }
        }

        // Converts the start to whole seconds. For example, 905,000,000 ticks is 90.5 s, which
        // Math.Round turns into 90 (half to even); a null start gives 0.
        startTimeTicksOffset = Math.Round(TimeSpan.FromTicks(state.StartTimeTicks ?? 0).TotalSeconds);

        // Only for progressive jobs that do not copy timestamps: subtitle times are shifted back
        // by the start offset, for example "PTS -90/TB".
        if (!state.CopyTimestamps && state.TranscodingType == TranscodingJobType.Progressive)
        {
            demand.SetPtsExpression = string.Format(
                CultureInfo.InvariantCulture,
                "PTS -{0}/TB",
                startTimeTicksOffset.ToString(CultureInfo.InvariantCulture));
        }

        // Ensures the fallback font exists on disk before its path and folder are set on the
        // demand.
        fallbackFontPath = GetFallbackFontPath();

        demand.ForceStyle = subtitleOptions.SubtitleOptionsAppearance.GetStyleOverrides();
        demand.DefaultFontPath = fallbackFontPath;
        demand.DefaultFontFolder = fileSystem.GetDirectoryName(fallbackFontPath);

        if (subtitleStreamSource.SubtitleCodec == SubtitleMediaTypes.ass || subtitleStreamSource.SubtitleCodec == SubtitleMediaTypes.ssa)
        {
            // For ASS/SSA with high-framerate burn-in enabled, it renders at the real frame rate,
            // then the average frame rate, then 25.
            if (subtitleOptions.HighFramerateSubtitleBurnIn)
            {
                // rendering rate for legacy filter ass=original_size to high fps video
                demand.SubtitleRenderingRate = videoStream?.RealFrameRate ?? videoStream?.AverageFrameRate ?? 25;
            }
        }

        // EIA-608 captions with no rate set render at 60 when either source frame rate is above
        // 30.
        if (subtitleStreamSource.SubtitleCodec == SubtitleMediaTypes.eia_608 && demand.SubtitleRenderingRate is null)
        {
            if (state.VideoStream.AverageFrameRate > 30 || state.VideoStream.RealFrameRate > 30)
            {
                demand.SubtitleRenderingRate = 60;
            }
        }

        demand.SourceVideoSize = videoStream?.VideoSize;
        return demand;
    }

    /// <summary>
    /// Returns the font path under the program data "fonts" folder. On first use it creates the
    /// folder and copies the embedded font resource there; once the file exists, it is not
    /// rewritten.
    /// </summary>
    public string GetFallbackFontPath()
    {
        var fallbackFontPath = Path.Combine(applicationPaths.ProgramDataPath, "fonts", "GoNotoKurrent.ttf");
        if (!fileSystem.FileExists(fallbackFontPath))
        {
            fileSystem.CreateDirectory(fileSystem.GetDirectoryName(fallbackFontPath));

            using Stream rscstr = GetType().Assembly
                .GetManifestResourceStream(typeof(TranscodingCommandBuilder).Namespace + ".GoNotoKurrent.ttf");
            using Stream fntstr = fileSystem.GetFileStream(fallbackFontPath, FileOpenMode.Create, FileAccessMode.Write, FileShareMode.Read, false);
            rscstr.CopyTo(fntstr);
        }

        return fallbackFontPath;
    }

    /// <summary>
    /// Finds the closed caption stream that is delivered embedded or via HLS.
    /// </summary>
    /// <param name="state"></param>
    /// <returns>MediaStream from EncodingJob.MediaSource.MediaStreams</returns>
    private MediaStream GetClosedCaptionMediaStreamSource(EncodingJobInfo state)
    {
        // The or-pattern binds before &&, so in both the Embed and the Hls case the stream must
        // also be closed captions; the first match wins.
        var ccInfo = state.SubtitleStreams.FirstOrDefault(i =>
            i.SubtitleDeliveryMethod is SubtitleDeliveryMethod.Embed or SubtitleDeliveryMethod.Hls && i.OriginalStream.IsClosedCaptions);

        return ccInfo?.OriginalStream;
    }

    /// <summary>
    /// Returns null when no embedded or HLS closed-caption stream exists. Otherwise it carries that
    /// stream's caption type and the two closed-caption settings from subtitle options.
    /// </summary>
    private ClosedCaptionSourceDemand BuildClosedCaptionSourceDemand(EncodingJobInfo state)
    {
        var subtitleStreamSource = GetClosedCaptionMediaStreamSource(state);

        if (subtitleStreamSource is null)
        {
            return null;
        }

        return new ClosedCaptionSourceDemand
        {
            ClosedCaptionType = subtitleStreamSource.AsSubtitleStream().ClosedCaptionType,
            DisableRealtimeMode = subtitleOptions.SubtitleOptionsClosedCaptions.DisableRealtimeMode,
            UseClassicDisplayStyle = subtitleOptions.SubtitleOptionsClosedCaptions.UseClassicDisplayStyle
        };
    }

    /// <summary>
    /// Handles the first non-text, image-based subtitle stream marked for encoding, from an
    /// external file or by internal stream index. It returns null, with a warning where one is
    /// logged, when there is no video stream, no such subtitle, or a path or index check fails.
    /// </summary>
    private SubtitleOverlayDemand BuildSubtitleOverlayDemand(EncodingJobInfo state)
    {
        if (state.VideoStream is null)
        {
            return null;
        }

        // Default subtitle stream to overlay
        var defaultSubtitleStream =
            state.SubtitleStreams.FirstOrDefault(i =>
                i.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Encode
                && !i.OriginalStream.IsTextSubtitleStream);

        if (defaultSubtitleStream is null)
        {
            return null;
        }

        var demand = new SubtitleOverlayDemand();

        demand.IsExternal = defaultSubtitleStream.OriginalStream.IsExternal;

        var subtitleStreamSource = defaultSubtitleStream.OriginalStream.AsSubtitleStream();

        var videoStream = state.VideoStream.AsVideoStream();

        string subtitlePath;
        if (subtitleStreamSource.IsExternal)
        {
            demand.ExternalSubtitleStream = subtitleStreamSource;
            demand.ExternalSubtitleStream.Index = 0; // no 'real' index

            subtitlePath = defaultSubtitleStream.OriginalStream.Path;
            if (string.IsNullOrEmpty(subtitlePath))
            {
                log.AddWarning("BuildSubtitleOverlayDemand: External subtitle path is empty.");
                return null;
            }

            // A .sub file with a same-named .idx beside it, such as movie.sub and movie.idx, is
            // addressed through the .idx path. The .sub path is kept when no .idx exists.
            if (StringHelper.EqualsIgnoreCase(Path.GetExtension(subtitlePath), ".sub"))
            {
                var idxFile = Path.ChangeExtension(subtitlePath, ".idx");
                if (fileSystem.FileExists(idxFile))
                {
                    subtitlePath = idxFile;
                }
            }

            // Existence is checked after the possible switch to the .idx file, so the path stored
            // on the demand is the one that was checked.
            if (!fileSystem.FileExists(subtitlePath))
            {
                log.AddWarning("BuildSubtitleOverlayDemand: External subtitle file does not exist: {0}", subtitlePath);
                return null;
            }

            demand.ExternalSubtitlePath = subtitlePath;

            if (demand.ExternalSubtitleStream?.FrameSize is not null)
            {
                demand.InputStreamCanvasSize = demand.ExternalSubtitleStream.FrameSize.Value;
            }
            else if (videoStream?.VideoSize is { Width: > 0 } size)
            {
                var height = size.Width / 16.0;
                height *= 9;
                demand.InputStreamCanvasSize = new Resolution(size.Width, Convert.ToInt32(height));
            }
        }
        else
        {
            // Unlike burn-in, which uses the job's subtitle offset, the overlay uses the stream's
            // own index, and negative values are rejected.
            if (subtitleStreamSource.Index < 0)
            {
                log.AddWarning("BuildSubtitleOverlayDemand: Invalid stream index for internal subtitle stream");
                return null;
            }

            demand.InternalSubtitleStreamIndex = defaultSubtitleStream.OriginalStream.Index;
            if (subtitleStreamSource.FrameSize is not null)
            {
                demand.InputStreamCanvasSize = subtitleStreamSource.FrameSize.Value;
            }
        }

        // The source video size is stored so the subtitle canvas can be related to the video
        // frame.
        demand.SourceVideoSize = videoStream?.VideoSize;
        return demand;
    }
}
