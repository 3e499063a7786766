/*
 * Builds, for one encoding job, a set of demands lists keyed by stream index: one list for the
 * video stream and one for each subtitle stream. The video list is filled in a fixed order:
 * processing demands first, then the input demand, then the output demand. The order matters
 * because the output step reads the ScalingDemand and ColorConversionDemand already in that list,
 * and for stream copy it removes every processing demand. Subtitles are handled after video so
 * each subtitle list can be attached to the video list's overlay or burn-in demand when it refers
 * to the same stream. When OCR is involved, the overlay demand is swapped for a burn-in demand.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Api;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.Subtitles;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.SubtitleProcessing;
using Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing;
using MediaBrowser.Controller;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.IO;

namespace Emby.Server.MediaEncoding.Encoder.Demands;

/// <summary>
/// The demands builder.
/// </summary>
public sealed class DemandsBuilder
{
    private readonly IServerApplicationHost appHost;
    private readonly ValidationLog log;
    private readonly SubtitleOptions subtitleOptions;
    private readonly IFileSystem fileSystem;

    /// <summary>
    /// Initializes a new instance of the <see cref="DemandsBuilder"/> class.
    /// </summary>
    /// <param name="appHost">Application host.</param>
    /// <param name="subtitleOptions">Subtitle options.</param>
    /// <param name="log">Validation log.</param>
    public DemandsBuilder(IServerApplicationHost appHost, SubtitleOptions subtitleOptions, ValidationLog log)
    {
        this.appHost = appHost;
        this.log = log;
        // The file system is resolved once here and used only to get the folder of the fallback
        // font for burn-in.
        fileSystem = appHost.Resolve<IFileSystem>();
        this.subtitleOptions = subtitleOptions;
    }

    /// <summary>
    /// Builds transcode demands.
    /// </summary>
    /// <param name="state">Encoding job info.</param>
    /// <param name="diagnosticOptions">Diagnostic options.</param>
    /// <returns>Resulting demands.</returns>
    public DemandsResult BuildDemands(EncodingJobInfo state, EncodingDiagnosticOptions diagnosticOptions)
    {
        // This changes the shared request before any demand is built, so a forced transcode cannot
        // choose video stream copy further down.
        if (diagnosticOptions.TranscodingOptions.ForceTranscoding && state.BaseRequest is not null)
        {
            state.BaseRequest.AllowVideoStreamCopy = false;
        }

        DemandsList? videoStreamDemandsList = null;
        // One builder serves the whole call, because the subtitle loop below also asks it for the
        // fallback font path.
        var vidoeProcessingDemandsBuilder = new VideoProcessingDemandsBuilder(appHost, diagnosticOptions, state.TranscodeLog);
        var demandsResult = new DemandsResult();
        PreprocessStreams(state);

        // Build demands for video.
        var videoStream = state.VideoStream?.AsVideoStream();
        if (videoStream is not null)
        {
            videoStreamDemandsList = new DemandsList(videoStream);
            // Processing demands must be in the list before the output demand is built, which
            // reads scaling and color conversion from it. Append and Add both use Dictionary.Add
            // keyed by demand type, so a type that is already present throws; Add<T> skips null
            // demands.
            videoStreamDemandsList.Append(vidoeProcessingDemandsBuilder.BuildProcessingDemands(videoStream, state));
            videoStreamDemandsList.Add(BuildVideoInputDemand(state));
            videoStreamDemandsList.Add(BuildVideoOutputDemand(state, videoStreamDemandsList, diagnosticOptions));
            demandsResult.Add(videoStreamDemandsList);
        }

        // Build demands for subtitles.
        foreach (var subtitle in state.SubtitleStreams)
        {
            var subtitleStream = subtitle.OriginalStream.AsSubtitleStream();

            var denmandsBasicsList = new DemandsList(subtitleStream);

            // A fresh subtitle builder is made for each subtitle, so no state carries over between
            // subtitle streams.
            var builder = new SubtitleProcessingDemandsBuilder(appHost, subtitleOptions, diagnosticOptions, log);
            denmandsBasicsList.Append(builder.BuildProcessingDemands(subtitle, subtitleStream, videoStream));

            // Attaching subtitle processing demands
            var overlayOrURL = videoStreamDemandsList?.Get<SubtitleOverlayDemand>();
            if (overlayOrURL is not null)
            {
                // An external subtitle matches by the same original stream object. An internal
                // subtitle matches when its stream index equals the overlay's internal index.
                if (overlayOrURL.ExternalSubtitleStream?.OriginalStream == subtitleStream.OriginalStream
                    || (!subtitleStream.IsExternal && subtitleStream.Index == overlayOrURL.InternalSubtitleStreamIndex))
                {
                    // If this subtitle needs OCR, the OCR output cannot be overlaid as is. The
                    // overlay is turned into a burn-in demand that carries style overrides, the
                    // fallback font and this subtitle's demands list.
                    var ocr = denmandsBasicsList.Get<OcrConversionDemand>();
                    if (ocr is not null)
                    {
                        SubtitleBurnInDemand subtitleBurnInDemand = SubtitleBurnInDemand.FromOverlaydemand(overlayOrURL);
                        // This stores the job's internal subtitle offset. The burn-in match below
                        // compares against the same value, so the two must stay in step.
                        subtitleBurnInDemand.InternalIndexInSubtitleStreams = state.InternalSubtitleStreamOffset;
                        subtitleBurnInDemand.ForceStyle = this.subtitleOptions.SubtitleOptionsAppearance.GetStyleOverrides();

                        var fallbackFontPath = vidoeProcessingDemandsBuilder.GetFallbackFontPath();
                        subtitleBurnInDemand.DefaultFontPath = fallbackFontPath;
                        subtitleBurnInDemand.DefaultFontFolder = this.fileSystem.GetDirectoryName(fallbackFontPath);
                        subtitleBurnInDemand.SubtitleProcessingDemands = denmandsBasicsList;

                        // The burn-in demand replaces the overlay demand
                        videoStreamDemandsList?.Remove(typeof(SubtitleOverlayDemand));
                        videoStreamDemandsList?.Add(subtitleBurnInDemand);

                        // If OCR we burn-in downstream, so we neeed to update the demands
                        ocr.WillBurnInDownstream = true;
                    }
                    else
                    {
                        // Without OCR, the overlay keeps its role and only gets this subtitle's
                        // processing demands attached.
                        overlayOrURL.SubtitleProcessingDemands = denmandsBasicsList;
                    }
                }
            }

            // This catches a burn-in demand from the video processing builder or one created just
            // above. For the one created above, it assigns the same list again. Internal streams
            // match on the job's subtitle offset, not on the stream index.
            if (videoStreamDemandsList?.Get<SubtitleBurnInDemand>() is { } burnInDemand)
            {
                if (burnInDemand.ExternalSubtitleStream?.OriginalStream == subtitleStream.OriginalStream
                    || (!subtitleStream.IsExternal && state.InternalSubtitleStreamOffset == burnInDemand.InternalIndexInSubtitleStreams))
                {
                    burnInDemand.SubtitleProcessingDemands = denmandsBasicsList;
                }
            }

            // Adding subtitle DemandsList to DemandsResult
            demandsResult.Add(denmandsBasicsList);
        }

        // Lists are keyed by their stream's Index, so two lists with the same index would make
        // DemandsResult.Add throw.
        return demandsResult;
    }

    private void PreprocessStreams(EncodingJobInfo state)
    {
    }

    /// <summary>
    /// Returns null for non-video requests or when there is no video stream. Hardware acceleration
    /// is allowed unless DisableHardwareDecoding is set.
    /// </summary>
    private VideoInputDemand? BuildVideoInputDemand(EncodingJobInfo state)
    {
        // This returns null for non-video requests or when there is no video stream.
        if (!state.IsVideoRequest || state.VideoStream is null)
        {
            return null;
        }

        var inputVideoDemand = DemandsBuilder.BuildVideoInputDemand(state.VideoStream);
        // Hardware decoding is allowed unless the job disables it.
        inputVideoDemand.AllowHardwareAcceleration = !state.DisableHardwareDecoding;

        return inputVideoDemand;
    }

    /// <summary>
    /// Copy and Unknown codecs both give a stream-copy input demand that carries only the video
    /// size. Every other codec also gets bitrate, bit depth, frame rate, profile, level, tag,
    /// interlacing and accepted color formats.
    /// </summary>
    internal static VideoInputDemand? BuildVideoInputDemand(MediaStream mediaStream)
    {
        if (mediaStream is null)
        {
            return null;
        }

        var inputVideoDemand = new VideoInputDemand();
        var videoStream = mediaStream.AsVideoStream();

        inputVideoDemand.VideoSize = videoStream.VideoSize;

        if (videoStream.VideoCodec == VideoMediaTypes.Copy)
        {
            inputVideoDemand.IsStreamCopy = true;
            return inputVideoDemand;
        }

        if (videoStream.VideoCodec == VideoMediaTypes.Unknown)
        {
            inputVideoDemand.IsStreamCopy = true;
            return inputVideoDemand;
        }

        inputVideoDemand.VideoMediaType = videoStream.VideoCodec;
        inputVideoDemand.BitRate = videoStream.BitRate;
        // The bit depth implied by the pixel format is used first; the stream's own BitDepth is
        // the fallback.
        inputVideoDemand.BitDepth = videoStream.PixelFormat?.ColorFormat.GetBitDepth() ?? videoStream.BitDepth;
        // The real frame rate is preferred; the average frame rate is used only when it is
        // missing.
        inputVideoDemand.FrameRate = videoStream.RealFrameRate ?? videoStream.AverageFrameRate;
        inputVideoDemand.Profile = videoStream.Profile;
        // "N0" writes the level with no decimals and with invariant group separators, for example
        // 41 becomes "41" and 1000 becomes "1,000".
        inputVideoDemand.Level = string.Format(CultureInfo.InvariantCulture, "{0:N0}", mediaStream.Level);
        inputVideoDemand.CodecTag = mediaStream.CodecTag;
        inputVideoDemand.IsInterlaced = videoStream.IsInterlaced;
        inputVideoDemand.RequiredColorFormat = CreateColorFormatRequirement(videoStream);

        return inputVideoDemand;
    }

    /// <summary>
    /// Lists the color formats the decoder output may take for the stream's pixel format. For
    /// example, yuv420p, yuvj420p and gray all accept yuv420p, gray or nv12. The 4:4:4 and 4:2:2
    /// formats accept their full-range twin. No pixel format gives an empty list, and any other
    /// format accepts only itself.
    /// </summary>
    private static IList<ColorFormats> CreateColorFormatRequirement(VideoStream videoStream)
    {
        var colorFormatRequirements = new List<ColorFormats>();

        switch (videoStream.PixelFormat?.ColorFormat)
        {
            case ColorFormats.yuv420p:
            case ColorFormats.yuvj420p:
            case ColorFormats.gray:
                colorFormatRequirements.Add(ColorFormats.yuv420p);
                colorFormatRequirements.Add(ColorFormats.gray);
                colorFormatRequirements.Add(ColorFormats.nv12);
                break;
            case ColorFormats.yuv444p:
            case ColorFormats.yuvj444p:
                colorFormatRequirements.Add(ColorFormats.yuv444p);
                colorFormatRequirements.Add(ColorFormats.yuvj444p);
                break;
            case ColorFormats.yuv422p:
            case ColorFormats.yuvj422p:
                colorFormatRequirements.Add(ColorFormats.yuv422p);
                colorFormatRequirements.Add(ColorFormats.yuvj422p);
                break;
            case null:
                break;
            default:
                colorFormatRequirements.Add(videoStream.PixelFormat.ColorFormat);
                break;
        }

        return colorFormatRequirements;
    }

    /// <summary>
    /// Non-video requests get no output demand. For video requests, the state's VideoStream drives
    /// size and frame rate.
    /// </summary>
    private VideoOutputDemand? BuildVideoOutputDemand(EncodingJobInfo state, DemandsList demands, EncodingDiagnosticOptions encodingDiagnosticOptions)
        => state.IsVideoRequest ? BuildVideoOutputDemand(state, demands, encodingDiagnosticOptions, state.VideoStream) : null;

    private VideoOutputDemand? BuildVideoOutputDemand(
        EncodingJobInfo state,
        DemandsList demands,
        EncodingDiagnosticOptions encodingDiagnosticOptions,
        MediaStream? mediaStream)
    {
        // An empty output codec or "copy" means stream copy. Filters cannot apply to copied
        // frames, so every VideoProcessingDemandBase entry is removed. ToList takes the keys first
        // so the dictionary is not changed while it is being enumerated.
        if (string.IsNullOrEmpty(state.OutputVideoCodec)
            || state.OutputVideoCodec.EqualsIgnoreCase("copy"))
        {
            var outputVideoDemand = new VideoOutputDemand();
            outputVideoDemand.IsStreamCopy = true;

            // Removing all demands containing a VideoProcessingDemandBase
            demands.Where(e => e.Value is VideoProcessingDemandBase)
                .Select(e => e.Key)
                .ToList()
                .ForEach(e => demands.Remove(e));

            // H.264 copied into a "ts" container gets the Annex B bitstream filter when
            // NalLengthSize is not "0".
            if (state.VideoStream?.Codec?.ContainsIgnoreCase("264") == true
                && state.OutputContainer.EqualsIgnoreCase("ts")
                && !state.VideoStream.NalLengthSize.EqualsIgnoreCase("0"))
            {
                outputVideoDemand.BitstreamFilter = "h264_mp4toannexb";
            }

            // HEVC copied into segments gets the HEVC Annex B filter when the muxer is hls or fMP4
            // is off. This runs after the H.264 check, so it would replace that filter if both
            // matched.
            if (state.VideoStream?.Codec?.ContainsIgnoreCase("hevc") == true
                && !string.IsNullOrEmpty(state.SegmentContainer)
                && (string.Equals(state.SegmentMuxer, "hls", StringComparison.OrdinalIgnoreCase) || !state.EnableFMP4))
            {
                outputVideoDemand.BitstreamFilter = "hevc_mp4toannexb";
            }

            // Jobs that are not StreamState and have no known runtime get the igndts input flag.
            if (state is not StreamState && !state.RunTimeTicks.HasValue)
            {
                outputVideoDemand.InputFlags = Emby.Ffmpeg.Lib.Options.OptionsInput.fflagsEnum.igndts;
            }

            return outputVideoDemand;
        }

        if (mediaStream is null)
        {
            return null;
        }

        var outputCodecName = state.OutputVideoCodec;
        var requestedVideoMediaType = CodecHelper.ParseVideoMediaType(outputCodecName);

        // An output codec name that cannot be parsed stops the whole build with an exception.
        if (requestedVideoMediaType == VideoMediaTypes.Unknown)
        {
            throw new Exception(string.Format(
                CultureInfo.InvariantCulture,
                "GetVideoEncoder: Unknown codec specified: '{0}'",
                outputCodecName));
        }

        var outputVideoDemandWarm = new VideoOutputDemand();

        outputVideoDemandWarm.VideoMediaType = requestedVideoMediaType;
        outputVideoDemandWarm.AllowHardwareAcceleration = !state.DisableHardwareEncoding;
        // A missing output bitrate leaves RequestedBitRate null, which later turns off the bitrate
        // test in level selection.
        outputVideoDemandWarm.RequestedBitRate = state.OutputVideoBitrate is not null ? (BitRate)(long)state.OutputVideoBitrate.Value : null;
        outputVideoDemandWarm.RequestedFrameRate = encodingDiagnosticOptions.TranscodingOptions.DisableOutputFrameRate ? null : state.GetTargetFramerate(state.OutputVideoCodec);
        outputVideoDemandWarm.AcceptedProfiles = state.GetRequestedProfiles(state.ActualOutputVideoCodec).ToList();
        outputVideoDemandWarm.AcceptedMaxLevel = state.GetRequestedLevel(state.ActualOutputVideoCodec);

        var colorConversionDemand = demands.Get<ColorConversionDemand>();
        // Output bit depth follows the color conversion demand when there is one and is 8
        // otherwise.
        outputVideoDemandWarm.BitDepth = colorConversionDemand?.BitDepth ?? 8;

        // If the client names no profile, "main" is the only accepted profile.
        if (outputVideoDemandWarm.AcceptedProfiles.Count == 0)
        {
            outputVideoDemandWarm.AcceptedProfiles.Add("main");
        }

        var videoStream = state.VideoStream;

        // Output Size determination as much as possible before the encoding stage
        var inputSize = mediaStream.GetSize();
        {
            outputVideoDemandWarm.OutputWidth = inputSize?.Width;
            outputVideoDemandWarm.OutputHeight = inputSize?.Height;

            var scalingDemand = demands.Get<ScalingDemand>();

            if (scalingDemand is not null)
            {
                // Check whether the Video Filter can determine the output size
                // Given that Scaling Demand is flexible, it might not be able to
                if (int.TryParse(scalingDemand.Width, NumberStyles.Integer, CultureInfo.InvariantCulture, out var width))
                {
                    outputVideoDemandWarm.OutputWidth = width;
                }
                else
                {
                    outputVideoDemandWarm.IsOutputSizeDefaulted = true;
                }

                if (int.TryParse(scalingDemand.Height, NumberStyles.Integer, CultureInfo.InvariantCulture, out var height))
                {
                    outputVideoDemandWarm.OutputHeight = height;
                }
                else
                {
                    outputVideoDemandWarm.IsOutputSizeDefaulted = true;
                }
            }
        }

        // Frame rate falls back in turn: requested rate, target rate for the codec, sane real
        // rate, then average rate.
        outputVideoDemandWarm.OutputFrameRate = outputVideoDemandWarm.RequestedFrameRate ?? state.GetTargetFramerate(state.OutputVideoCodec) ?? videoStream.SaneRealFrameRate ?? videoStream.AverageFrameRate;

        var streamState = state as StreamState;
        // The segment length is 6 seconds unless a StreamState supplies a positive length.
        var segmentLength = 6;
        if (streamState is not null && streamState.SegmentLength > 0)
        {
            segmentLength = streamState.SegmentLength;
        }

        // A fixed GOP spans one segment, for example 29.97 fps rounds up to 30 and 30 × 6 gives a
        // GOP of 180 frames.
        if (EncodingHelpers.EnableFixedGOP(state.VideoStream))
        {
            var framerate = (int)Math.Ceiling(outputVideoDemandWarm.OutputFrameRate.GetValueOrDefault());
            outputVideoDemandWarm.GopInterval = framerate * segmentLength;
        }
        else
        {
            // Without a fixed GOP, keyframes are forced instead. The expression forces the first
            // frame, then one at least every 2 seconds, or every 3 seconds when segments are 3
            // seconds long.
            var minKeyFrameSec = segmentLength == 3 ? 3 : 2;
            outputVideoDemandWarm.ForceKeyframesExpression = string.Format(
                                                                    CultureInfo.InvariantCulture,
                                                                    "expr:if(isnan(prev_forced_t),eq(t,t),gte(t,prev_forced_t+{0:D}))",
                                                                    minKeyFrameSec);
        }

        if (outputVideoDemandWarm.VideoMediaType == VideoMediaTypes.h264)
        {
            LevelInformation? clientMasLevel = null;
            // The client's maximum H.264 level is parsed from its name or alias. If it is known,
            // level selection drops the bitrate margin at that exact level.
            var maxClientLevelValue = state.GetRequestedLevel("h264");

            if (!string.IsNullOrEmpty(maxClientLevelValue))
            {
                var enumParsed = EnumExtensions.EnumFromStringOrAlias<AvcLevels>(maxClientLevelValue);

                if (enumParsed is not null)
                {
                    clientMasLevel = ((AvcLevels)enumParsed).CreateLevelInformation();
                }
            }

            outputVideoDemandWarm.RequiredAvcLevel = CalculateRequiredLevel<AvcLevels>(outputVideoDemandWarm, clientMasLevel);
        }
        else if (outputVideoDemandWarm.VideoMediaType == VideoMediaTypes.hevc)
        {
            var maxClientLevelValue = state.GetRequestedLevel("hevc");
            if (!string.IsNullOrEmpty(maxClientLevelValue))
            {
                if (EnumExtensions.EnumFromStringOrAlias<HevcLevels>(maxClientLevelValue) is { } enumParsed)
                {
                    _ = enumParsed.CreateLevelInformation();
                }
            }

            // For HEVC, null is passed as the client level, so every level is tested with the 1.2
            // bitrate margin.
            outputVideoDemandWarm.RequiredHevcLevel = CalculateRequiredLevel<HevcLevels>(outputVideoDemandWarm, null);
        }

        return outputVideoDemandWarm;
    }

    /// <summary>
    /// Walks the levels of T from lowest ordinal up and returns the first one that fits, or null if
    /// none does. A level fits when the requested bitrate times the margin is within MaxBitRate
    /// and, if the output size and rate are known, some resolution and rate pair covers them. For
    /// example, 10,000,000 bps × 1.2 gives 12,000,000, so any level with a lower MaxBitRate is
    /// skipped.
    /// </summary>
    private T? CalculateRequiredLevel<T>(VideoOutputDemand demand, LevelInformation? clientMaxSupportedLevel)
        where T : struct, Enum
    {
        var allLevels = EnumListExtensions.GetAll<T>(default)
            .Cast<Enum>()
            .OrderBy(EnumExtensions.GetOrdinal)
            .Select(EnumExtensions.CreateLevelInformation)
            .ToList();

        foreach (var level in allLevels)
        {
            // The default margin of 1.2 allows for bitrate overshoot above the requested value.
            var forcasted = 1.2;

            if (clientMaxSupportedLevel is not null && string.Equals(clientMaxSupportedLevel.Id, level.Id, StringComparison.OrdinalIgnoreCase))
            {
                // don't stress at max possible requested level
                forcasted = 1;
            }

            // A null requested bitrate gives a null estimate, and comparing null with a number is
            // false, so no level is skipped for bitrate.
            var estimatedBitrate = (double?)(long?)demand.RequestedBitRate * forcasted;
            if (estimatedBitrate > (double?)(long?)level.MaxBitRate)
            {
                continue;
            }

            // The resolution test runs only when width, height and frame rate are all known and
            // the size was not defaulted by a non-numeric scaling value.
            if (demand.OutputFrameRate is not null && demand.OutputHeight is not null && demand.OutputWidth is not null && !demand.IsOutputSizeDefaulted)
            {
                var frameRate = demand.OutputFrameRate.Value;
                var res = new Resolution(demand.OutputWidth.Value, demand.OutputHeight.Value);
                if (!level.ResolutionRates.Any(e => res <= e.Resolution && frameRate <= e.FrameRate))
                {
                    continue;
                }
            }

            // The level's short name is parsed back into T; Enum.Parse throws if the name is not a
            // member of T.
            return (T)Enum.Parse(typeof(T), level.ShortName);
        }

        return null;
    }
}
