/*
 * Turns a transcoding job's state into video processing demands for scaling, deinterlacing,
 * subtitle overlay, subtitle burn-in, 3D cropping and color conversion. BuildProcessingDemands
 * returns an empty list when there is no video stream. Otherwise it calls one private builder per
 * demand, and each builder returns a demand or null. Order matters: forcing burn-in rewrites
 * subtitle delivery methods before the subtitle builders read them, and color conversion comes
 * last because it looks up the subtitle demands already in the list. Subtitle file and bit-depth
 * problems become warnings on the shared validation log.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Encoder.Demands.Processing;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.IO;
using FileAccessMode = MediaBrowser.Model.IO.FileAccessMode;
using FileOpenMode = MediaBrowser.Model.IO.FileOpenMode;
using FileShareMode = MediaBrowser.Model.IO.FileShareMode;

namespace Emby.Server.MediaEncoding.Encoder.Demands;

public class ProcessingDemandsBuilder(
    IFileSystem fileSystem,
    MediaBrowser.Controller.MediaEncoding.ISubtitleEncoder subtitleEncoder,
    IApplicationPaths applicationPaths,
    ValidationLog log)
{
    private readonly IApplicationPaths applicationPaths = applicationPaths;
    private readonly IFileSystem fileSystem = fileSystem;
    private readonly ValidationLog log = log;
    private readonly MediaBrowser.Controller.MediaEncoding.ISubtitleEncoder subtitleEncoder = subtitleEncoder;

    public DemandsList BuildProcessingDemands(EncodingJobInfo state, EncodingDiagnosticOptions diagnosticOptions)
    {
        var demands = new DemandsList();

        var request = state.BaseRequest;
        var videoStream = state.VideoStream;

        // No video demands if there is no stream.
        if (videoStream == null)
        {
            return demands;
        }

        // disable stream subtitle processing if forced to burn in.
        if (diagnosticOptions.TranscodingOptions.ForceSubtitleBurnIn)
        {
            // Setting every subtitle stream to Encode makes each one a candidate for the overlay
            // builder (image-based) or the burn-in builder (text-based) below, so this loop must
            // run before them.
            foreach (var subtile in state.SubtitleStreams)
            {
                subtile.SubtitleDeliveryMethod = SubtitleDeliveryMethod.Encode;
            }
        }

        if (!diagnosticOptions.TranscodingOptions.DisableScaling)
        {
            demands.Add(BuildScalingDemand(videoStream.GetSize(), request.MaxWidth, request.MaxHeight));
        }

        // Passing true means any interlaced source gets a deinterlace demand, whatever the
        // request's per-codec option says.
        demands.Add(BuildDeinterlaceDemand(state, true));

        if (!diagnosticOptions.TranscodingOptions.DisableStreamSubtitles)
        {
            demands.Add(BuildSubtitleOverlayDemand(state));
            demands.Add(BuildSubtitleBurnInDemand(state));
        }

        demands.Add(BuildCrop3dDemand(state));
        // Must stay last: the color conversion choice depends on whether a subtitle demand was
        // added above.
        demands.Add(BuildColorConversionDemand(state, demands));

        return demands;
    }

    /// <summary>
    /// Returns null when the computed output format equals the source pixel format, so neither
    /// conversion nor tone mapping is requested. For example, a Yuv420p source with the default
    /// 8-bit target gives Yuv420p on both sides.
    /// </summary>
    private ColorConversionDemand? BuildColorConversionDemand(EncodingJobInfo state, DemandsList demands)
    {
        var videoStream = state.VideoStream.AsVideoStream();

        var ccd = CalculateColorConversionDemand(state, demands);

        var currentPixelFormat = videoStream.PixelFormat?.ColorFormat;
        if (ccd?.OutputColorFormat == currentPixelFormat)
        {
            return null;
        }

        CheckForToneMapping(ccd, state, demands);

        return ccd;
    }

    /// <summary>
    /// Flags the demand in place, and stores the source stream, only when the source is Yuv420p10
    /// or Yuv420p10le with the Bt2020_10 transfer.
    /// </summary>
    private void CheckForToneMapping(ColorConversionDemand? colorConversionDemand,
        EncodingJobInfo state,
        DemandsList demands)
    {
        var videoStream = state.VideoStream.AsVideoStream();
        if (videoStream.PixelFormat!.ColorFormat is not (ColorFormats.Yuv420p10 or ColorFormats.Yuv420p10le)
            || videoStream.ColorTransfer != ColorTransfers.Bt2020_10)
        {
            return;
        }

        colorConversionDemand.IsToneMappingDesired = true;
        colorConversionDemand.SourceVideo = videoStream;
    }

    /// <summary>
    /// Starts from 8-bit Yuv420p and refines it only for non-HLS jobs without subtitle demands. For
    /// example, requesting 10 bits for an 8-bit source is limited to 8 and keeps Yuv420p, while
    /// requesting 10 for a 10-bit source gives Yuv420p10.
    /// </summary>
    private ColorConversionDemand? CalculateColorConversionDemand(EncodingJobInfo state, DemandsList demands)
    {
        var videoStream = state.VideoStream.AsVideoStream();

        var colorConversionDemand = new ColorConversionDemand
        {
            OutputColorFormat = ColorFormats.Yuv420p,
            BitDepth = 8
        };

        // we are burning in a video based subtitle track.
        if (demands.ContainsKey(typeof(SubtitleBurnInDemand)) ||
            demands.ContainsKey(typeof(SubtitleOverlayDemand)))
        {
            // Either subtitle demand forces the 8-bit Yuv420p default, whatever the requested or
            // source bit depth.
            return colorConversionDemand;
        }

        // HLS jobs skip the bit-depth logic and keep the 8-bit Yuv420p default.
        if (state.TranscodingType != TranscodingJobType.Hls)
        {
            // use the bit depth requested for the output codec, defaulting to 8 bit.
            colorConversionDemand.BitDepth = state.GetRequestedVideoBitDepth(state.OutputVideoCodec) ?? 8;

            // if the source video has fewer bits available, limit to that. an upscale is just a waste of resources.
            if (videoStream.BitDepth > 0 && colorConversionDemand.BitDepth > videoStream.BitDepth)
            {
                colorConversionDemand.BitDepth = videoStream.BitDepth.Value;
            }

            // BitDepth 0 keeps Yuv420p. Any depth other than 0, 8 or 10 (for example 12) logs a
            // warning and also keeps Yuv420p, while BitDepth still holds the unsupported value.
            switch (colorConversionDemand.BitDepth)
            {
                case 0:
                    break;
                case 8:
                    colorConversionDemand.OutputColorFormat = ColorFormats.Yuv420p;
                    break;
                case 10:
                    colorConversionDemand.OutputColorFormat = ColorFormats.Yuv420p10;
                    break;
                default:
                    log.AddWarning(
                        "{0}: BitDepth {1} is currently not supported.",
                        "DemandsBuilder", colorConversionDemand.BitDepth);
                    break;
            }
        }

        return colorConversionDemand;
    }

    /// <summary>
    /// Produces a demand only when the request has an explicit output width and the media source
    /// declares a known 3D layout; otherwise it returns null. Values are ffmpeg filter expressions,
    /// where iw/ih is the input size, dar the display aspect and sar the sample aspect.
    /// </summary>
    private Crop3dDemand? BuildCrop3dDemand(EncodingJobInfo state)
    {
        var request = state.BaseRequest;
        var split = state.MediaSource.Video3DFormat;

        if (!request.Width.HasValue || split == null)
        {
            return null;
        }

        var crop3dDemand = new Crop3dDemand();

        if (split != null)
        {
            switch (split)
            {
                // Half side-by-side keeps one half (iw/2 by ih) and then doubles its width to undo
                // the squeeze. Full side-by-side only crops, because each half is already full
                // width. Top-and-bottom layouts do the same on the height.
                case Video3DFormat.HalfSideBySide:
                    crop3dDemand.Crop1W = "iw/2";
                    crop3dDemand.Crop1H = "ih";
                    crop3dDemand.Scale1W = "iw*2";
                    crop3dDemand.Scale1H = "ih";
                    break;
                case Video3DFormat.FullSideBySide:
                    crop3dDemand.Crop1W = "iw/2";
                    crop3dDemand.Crop1H = "ih";
                    break;
                case Video3DFormat.HalfTopAndBottom:
                    crop3dDemand.Crop1W = "iw";
                    crop3dDemand.Crop1H = "ih/2";
                    crop3dDemand.Scale1W = "iw";
                    crop3dDemand.Scale1H = "ih*2";
                    break;
                case Video3DFormat.FullTopAndBottom:
                    crop3dDemand.Crop1W = "iw";
                    crop3dDemand.Crop1H = "ih/2";
                    break;
                default:
                    return null;
            }
        }

        // no more width or height then original. fill then crop to original dar.
        crop3dDemand.Crop2W = "min(iw,ih*dar)";
        crop3dDemand.Crop2H = "min(ih,iw/dar)";
        crop3dDemand.Crop2X = "(iw-min(iw,iw*sar))/2";
        crop3dDemand.Crop2Y = "(ih-min(ih,ih/sar))/2";
        // The requested width is used as is, and the height is derived from the display aspect and
        // kept even. For width 1280 and dar 16/9: 1280/(16/9)/2 = 360, truncated and doubled gives
        // 720.
        crop3dDemand.Scale2W = $"{request.Width:D}";
        crop3dDemand.Scale2H = $"trunc({request.Width:D}/dar/2)*2";

        return crop3dDemand;
    }

    /// <summary>
    /// When forceDeinterlaceIfSourceIsInterlaced is true it short-circuits the other checks. When
    /// it is false, the request's DeInterlace flag or a per-codec "deinterlace" option equal to
    /// "true" (case-insensitive) is needed. Non-interlaced or missing streams give null.
    /// </summary>
    private DeinterlaceDemand? BuildDeinterlaceDemand(EncodingJobInfo state,
        bool forceDeinterlaceIfSourceIsInterlaced)
    {
        var videoStream = state.VideoStream;
        var isInputInterlaced = videoStream?.IsInterlaced == true;

        if (!isInputInterlaced)
        {
            return null;
        }

        var deInterlace = videoStream!.Codec.IsNotEmpty() &&
                          state.BaseRequest.GetOption(videoStream.Codec, "deinterlace")
                              .EqualsIgnoreCase("true");

        if (state.BaseRequest.DeInterlace || (forceDeinterlaceIfSourceIsInterlaced || deInterlace))
        {
            return new DeinterlaceDemand();
        }

        return null;
    }

    /// <summary>
    /// With a known source size, fixed dimensions are used only when GetFixedOutputSize returns a
    /// size different from the source; a null or identical result means no demand. With an unknown
    /// size, ffmpeg expressions are bounded by the requested maxima, and with neither maximum the
    /// result is null.
    /// </summary>
    private ScalingDemand? BuildScalingDemand(
        Size? videoSize,
            int? requestedMaxWidth,
            int? requestedMaxHeight)
    {
        string? width = null;
        string? height = null;

        // if we don't know the video width/height, we can't always compute; try skipping if we can
        if (videoSize != null)
        {
            // do we need to scale at all?
            var fixedOutputSize = EncodingHelpers.GetFixedOutputSize(videoSize, requestedMaxWidth, requestedMaxHeight);
            if (fixedOutputSize != null && fixedOutputSize.Value != videoSize.Value)
            {
                width = $"{fixedOutputSize.Value.Width:D}";
                height = $"{fixedOutputSize.Value.Height:D}";
            }
        }
        else if (requestedMaxWidth != null && requestedMaxHeight != null)
        {
            // Both limits, worked for a 3840x2160 16:9 input with max 1920x1080. Width =
            // min(max(3840, 2160*16/9 = 3840), min(1920, 1080*16/9 = 1920)) = 1920. Height =
            // min(2160, min(1080, 1080)) = 1080. The trunc(x/2)*2 step rounds down to an even
            // value.
            width =
                $"trunc(min(max(iw,ih*dar),min({requestedMaxWidth.Value:D},{requestedMaxHeight.Value:D}*dar))/2)*2";
            height =
                $"trunc(min(max(iw/dar,ih),min({requestedMaxWidth.Value:D}/dar,{requestedMaxHeight.Value:D}))/2)*2";
        }
        else if (requestedMaxWidth != null)
        {
            // Width only: the height follows from the output width (ow) and the display aspect,
            // again rounded down to even.
            width = $"trunc(min(max(iw,ih*dar),{requestedMaxWidth.Value:D})/2)*2";
            height = "trunc(ow/dar/2)*2";
        }
        else if (requestedMaxHeight != null)
        {
            // Height only: the width is the output height (oh) times the aspect a, rounded to
            // even; the height expression itself is not rounded.
            width = "trunc(oh*a/2)*2";
            height = $"min(max(iw/dar,ih),{requestedMaxHeight.Value:D})";
        }

        if (width == null)
        {
            return null;
        }

        return new ScalingDemand(width, height);
    }

    /// <summary>
    /// Uses the first encoded text subtitle stream. An external file must have a non-empty path
    /// that exists. An internal stream reads from the media file at the job's internal subtitle
    /// offset, which must not be negative.
    /// </summary>
    private SubtitleBurnInDemand? BuildSubtitleBurnInDemand(
        EncodingJobInfo state)
    {
        var subState = state.SubtitleStreams
            .FirstOrDefault(i => i.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Encode &&
                                 i.OriginalStream.IsTextSubtitleStream);

        if (subState == null)
        {
            return null;
        }

        var subtitleBurnInDemand = new SubtitleBurnInDemand
        {
            IsExternal = subState.OriginalStream.IsExternal
        };

        if (subState.OriginalStream.IsExternal)
        {
            var path = subState.OriginalStream.Path;

            if (string.IsNullOrEmpty(path))
            {
                log.AddWarning(
                    "{0}: External subtitle path is empty.",
                    nameof(BuildSubtitleBurnInDemand));
                return null;
            }

            if (!fileSystem.FileExists(path))
            {
                log.AddWarning(
                    "{0}: External subtitle file does not exist: {1}",
                    nameof(BuildSubtitleBurnInDemand), path);
                return null;
            }

            var subLanguage = subState.OriginalStream.Language ?? string.Empty;

            subtitleBurnInDemand.SubtitlePath = path;

            // Blocks on .Result until character set detection finishes; a fault in that task is
            // rethrown here as an AggregateException.
            subtitleBurnInDemand.CharEncoding = subtitleEncoder
                .GetSubtitleFileCharacterSet(
                    path.AsMemory(),
                    subLanguage.AsMemory(),
                    subState.OriginalStream.Protocol,
                    new Dictionary<string, string>(
                        StringComparer.OrdinalIgnoreCase),
                    CancellationToken.None)
                .Result;
        }
        else
        {
            if (state.InternalSubtitleStreamOffset < 0)
            {
                log.AddWarning(
                    "{0}: Invalid stream offset for internal subtitle stream",
                    nameof(BuildSubtitleBurnInDemand));
                return null;
            }

            subtitleBurnInDemand.SubtitlePath = state.MediaPath;
            subtitleBurnInDemand.InternalIndexInSubtitleStreams = state.InternalSubtitleStreamOffset;
        }

        // for HLS output without copied timestamps, shift the subtitle timestamps by the start offset
        // so they line up with the timestamps of the segments.

        var startTimespan = TimeSpan.FromTicks(state.StartTimeTicks ?? 0).TotalSeconds;
        // Example: StartTimeTicks 1,234,000,000 (100 ns ticks) is 123.4 s, which rounds to 123 and
        // gives "PTS -123/TB". A null start time gives "PTS -0/TB".
        var startPts = Math.Round(startTimespan);

        if (!state.CopyTimestamps && state.TranscodingType == TranscodingJobType.Hls)
        {
            subtitleBurnInDemand.SetPtsExpression = $"PTS -{startPts.ToString(CultureInfo.InvariantCulture)}/TB";
        }

        // The font is extracted once from an embedded resource into the program data fonts folder;
        // later calls find the file and skip the copy.
        var subtitleFont = Path.Combine(applicationPaths.ProgramDataPath, "fonts", "NotoSansFallback.ttf");
        if (!fileSystem.FileExists(subtitleFont))
        {
            fileSystem.CreateDirectory(fileSystem.GetDirectoryName(subtitleFont));
            // The resource name is built from TranscodingCommandBuilder's namespace, so it depends
            // on where that type lives.
            using var fontStream = GetType().Assembly.GetManifestResourceStream(
                $"{typeof(TranscodingCommandBuilder).Namespace}.NotoSansFallback.ttf")!;
            using var fileStream = fileSystem.GetFileStream(
                subtitleFont,
                FileOpenMode.Create,
                FileAccessMode.Write,
                FileShareMode.Read);

            fontStream.CopyTo(fileStream);
        }

        subtitleBurnInDemand.ForceStyle = "FontName=Noto Sans CJK TC Regular";
        subtitleBurnInDemand.FontsDir = fileSystem.GetDirectoryName(subtitleFont);

        return subtitleBurnInDemand;
    }

    /// <summary>
    /// Uses the first encoded subtitle stream that is not text-based. An external path ending in
    /// .sub is replaced by a sibling .idx when one exists, and the final path must exist. An
    /// internal stream needs a non-negative index. The canvas size comes from the subtitle's own
    /// frame size when it is known.
    /// </summary>
    private SubtitleOverlayDemand? BuildSubtitleOverlayDemand(EncodingJobInfo state)
    {
        if (state.VideoStream == null)
        {
            return null;
        }

        var overlayState = state.SubtitleStreams.FirstOrDefault(i =>
            i.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Encode &&
            i.OriginalStream.IsTextSubtitleStream == false);

        if (overlayState == null)
        {
            return null;
        }

        var subtitleOverlayDemand = new SubtitleOverlayDemand
        {
            IsExternal = overlayState.OriginalStream.IsExternal,
        };

        var originalStream = overlayState.OriginalStream.AsSubtitleStream();
        var videoStream = state.VideoStream.AsVideoStream();

        if (originalStream.IsExternal)
        {
            subtitleOverlayDemand.ExternalSubtitleStream = originalStream;
            subtitleOverlayDemand.ExternalSubtitleStream.Index = 0;

            var path = overlayState.OriginalStream.Path;

            if (string.IsNullOrEmpty(path))
            {
                log.AddWarning(
                    "{0}: External subtitle path is empty.",
                    nameof(BuildSubtitleOverlayDemand));
                return null;
            }

            // for a .sub file, use the matching .idx file when it exists.
            if (Path.GetExtension(path).EqualsIgnoreCase(".sub"))
            {
                // check if the idx exists
                var idxPath = Path.ChangeExtension(path, ".idx");
                if (fileSystem.FileExists(idxPath))
                {
                    path = idxPath;
                }
            }

            if (!fileSystem.FileExists(path))
            {
                log.AddWarning(
                    "{0}: External subtitle file does not exist: {1}",
                    nameof(BuildSubtitleOverlayDemand), path);
                return null;
            }

            subtitleOverlayDemand.ExternalSubtitlePath = path;

            var subtitleFrameSize = subtitleOverlayDemand.ExternalSubtitleStream?.FrameSize;
            if (subtitleFrameSize != null)
            {
                subtitleOverlayDemand.InputStreamCanvasSize = subtitleFrameSize.Value;
            }
            else if (videoStream != null)
            {
                var videoSize = videoStream.VideoSize;

                if (videoSize?.IsEmpty == false)
                {
                    // assume a 16:9 canvas based on the video width.
                    double x = videoSize.Value.Width;
                    // Example: a 1920-wide video gives 1920 / 16 * 9 = 1080, so the canvas is
                    // 1920x1080 whatever the video's real height.
                    x /= 16;
                    x *= 9;
                    subtitleOverlayDemand.InputStreamCanvasSize = new Resolution(
                        videoSize.Value.Width,
                        Convert.ToInt32(x));
                }
            }
        }
        else
        {
            if (originalStream.Index < 0)
            {
                log.AddWarning(
                    "{0}: Invalid stream index for internal subtitle stream",
                    nameof(BuildSubtitleOverlayDemand));
                return null;
            }

            // Unlike burn-in, which uses the job's internal subtitle offset, this stores the
            // stream's own Index.
            subtitleOverlayDemand.InternalSubtitleStreamIndex = overlayState.OriginalStream.Index;

            var subtitleFrameSize = originalStream.FrameSize;
            if (subtitleFrameSize != null)
            {
                subtitleOverlayDemand.InputStreamCanvasSize = subtitleFrameSize.Value;
            }
        }

        subtitleOverlayDemand.SourceVideoSize = videoStream?.VideoSize;

        return subtitleOverlayDemand;
    }
}
