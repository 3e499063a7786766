/*
 * Turns a media source and an encoding request into the input settings and stream decisions for an
 * ffmpeg transcode. AttachMediaSourceInfo fills an EncodingJobInfo with the input path and
 * protocol, sync flags, the video stream, subtitle outputs and audio outputs. Each audio output's
 * codec comes from CreateAudioOutputStreamInfo, which goes through GetOutputAudioCodec,
 * CanStreamCopyAudio and ShiftAudioCodecsIfNeeded. TryVideoStreamCopy runs afterwards: it decides
 * whether video is copied, then sets the segment container and length, which depend on that
 * choice. Bitrate helpers scale the source bitrate by codec efficiency, then cap it by the request
 * and by H.264/HEVC level limits. The input builders either format a command-line argument or
 * configure an InputFile, and both rewrite non-Windows network file paths into a local HTTP URL.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using Emby.Ffmpeg.Lib;
using Emby.Ffmpeg.Lib.Factories;
using Emby.Ffmpeg.Lib.InputProtocols;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.FeatureSelection.DefaultSelectors;
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.System;
using Demuxers = Emby.Ffmpeg.Lib.Demuxers;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Server.MediaEncoding.Encoder;

/// <summary>
/// Every member is static, and the only data held on the class is the fixed sample-rate table; all
/// other changes are made on the EncodingJobInfo passed in and on its BaseRequest.
/// </summary>
public static class EncodingHelpers
{
    /// <summary>
    /// Must stay in ascending order, because SanitizeSampleRate stops at the first entry larger
    /// than its input.
    /// </summary>
    private static int[] SanitizeSampleRates = new int[]
    {
        16000,
        22050,
        44100,
        48000,
        88200,
        96000
    };

    /// <summary>
    /// Builds a single quoted ffmpeg input argument from a path, a URL or a '|'-separated list of
    /// paths. Multiple paths become a concat input, RTP source@group addresses are rewritten, and
    /// local files get a file: prefix with embedded quotes escaped.
    /// </summary>
    public static string GetInputArgument(string input, MediaProtocol protocol, IEnvironmentInfo environmentInfo, int localPort)
    {
        // Splitting a non-null string always yields at least one element, so inputs[0] below is
        // always present.
        var inputs = input.Split('|');

        if (environmentInfo.OperatingSystem != OperatingSystem.Windows
            && inputs.Length > 0 && protocol == MediaProtocol.File)
        {
            var networkPrefix = inputs[0];
            // Only the first path decides whether the whole list is treated as a network share,
            // either a UNC path or one containing smb:/.
            if (networkPrefix.StartsWith(@"\\", StringComparison.OrdinalIgnoreCase)
                || networkPrefix.IndexOf("smb:/", StringComparison.OrdinalIgnoreCase) != -1)
            {
                inputs = inputs.Select(i => string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0:D}/Items/File?Id={1}", localPort, WebUtility.UrlEncode(i))).ToArray();
                // The protocol switch only affects the checks below, so a rewritten single input
                // takes the quoted-URL branch rather than the file: branch.
                protocol = MediaProtocol.Http;
            }
        }

        // Several inputs are joined into one concat argument, and each one has its quotes escaped.
        // For example, a.vob|b.vob gives concat:"a.vob|b.vob". This branch runs even when the
        // inputs were just rewritten into HTTP URLs.
        if (inputs.Length > 1)
        {
            var normalizedInputs = inputs.Select(NormalizePath).ToArray();
            var inputPaths = string.Join("|", normalizedInputs);
            return string.Format(CultureInfo.InvariantCulture, "concat:\"{0}\"", inputPaths);
        }

        if (protocol == MediaProtocol.Rtp && input.IndexOf("rtp://", StringComparison.OrdinalIgnoreCase) >= 0)
        {
            var line = input.Replace("rtp://", string.Empty, StringComparison.OrdinalIgnoreCase);

            // When the address already starts with '@', the first split part would be the group
            // and not a source, so that form falls through unchanged.
            if (line.Contains('@', StringComparison.OrdinalIgnoreCase) && !line.StartsWith('@'))
            {
                var parts = line.Split("@".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                // Only the first two '@'-separated parts are used, and any further parts are
                // ignored.
                if (parts.Length > 1)
                {
                    return string.Format(CultureInfo.InvariantCulture, "\"rtp://@{0}?sources={1}\"", parts[1], parts[0]);
                }
            }
        }

        // Non-file protocols, and any input that already carries a scheme, are only wrapped in
        // quotes, without the quote escaping that NormalizePath applies.
        if (protocol != MediaProtocol.File || input.Contains("://", StringComparison.OrdinalIgnoreCase))
        {
            return string.Format(CultureInfo.InvariantCulture, "\"{0}\"", inputs[0]);
        }

        // A plain local file path has its quotes escaped and gets the file: protocol prefix.
        return string.Format(CultureInfo.InvariantCulture, "file:\"{0}\"", NormalizePath(inputs[0]));
    }

    /// <summary>
    /// Returns the format name to force for the input. Null means no format is forced, which
    /// happens both for a null container and for the containers listed below.
    /// </summary>
    public static string? GetInputFormat(MediaContainers? container)
    {
        if (container is null)
        {
            return null;
        }

        switch (container)
        {
            // Each of these containers returns null, so no format is forced for them.
            case MediaContainers.M4b:
            case MediaContainers.M4ab:
            case MediaContainers.Ast:
            case MediaContainers.Imx:
            case MediaContainers.Avs:
            case MediaContainers.Chromaprint:
            case MediaContainers.G722:
            case MediaContainers.Codec2:
            case MediaContainers.Codec2Raw:
            case MediaContainers.Alaw:
            case MediaContainers.Mulaw:
            case MediaContainers.MJpeg:
            case MediaContainers.MJpega:
            case MediaContainers.Hddvd:
            case MediaContainers.Mpeg1Video:
            case MediaContainers.Mpeg2Video:
            case MediaContainers.H261:
            case MediaContainers.H263:
            case MediaContainers.H26L:
            case MediaContainers.Swf:
            case MediaContainers.Ass:
            case MediaContainers.Ssa:
            case MediaContainers.Ifv:
            case MediaContainers.LiveFlv:
            case MediaContainers.Vc1:
            case MediaContainers.Vc1Test:
            case MediaContainers.Gif:
            case MediaContainers.Psp:
            case MediaContainers.Webp:
                return null;
            case MediaContainers.Matroska:
                return "matroska";
            // "mpeg" should be considered an alias of "mpegts".
            case MediaContainers.Mpeg:
                return "mpegts";
        }

        // For all other containers the first alias of the enum value is used, or its name when it
        // has no alias.
        return container?.GetFirstAliasOrName();
    }

    /// <summary>
    /// The demuxer-object counterpart of GetInputFormat. It has explicit demuxers for Matroska,
    /// Mpeg and QuickTime, returns null for the listed containers, and asks DefaultDemuxerSelector
    /// about all other containers.
    /// </summary>
    public static DemuxerBase? GetDemuxer(MediaContainers? container)
    {
        if (container is null)
        {
            return null;
        }

        switch (container)
        {
            case MediaContainers.Matroska:
                return new Demuxers.matroska_webm();
            case MediaContainers.Mpeg:
                return new Demuxers.mpegts();
            case MediaContainers.QuickTime:
                return new Demuxers.QuickTimeDemuxer();
            case MediaContainers.M4b:
            case MediaContainers.M4ab:
            case MediaContainers.Ast:
            case MediaContainers.Imx:
            case MediaContainers.Avs:
            case MediaContainers.Chromaprint:
            case MediaContainers.G722:
            case MediaContainers.Codec2:
            case MediaContainers.Codec2Raw:
            case MediaContainers.Alaw:
            case MediaContainers.Mulaw:
            case MediaContainers.MJpeg:
            case MediaContainers.MJpega:
            case MediaContainers.Hddvd:
            case MediaContainers.Mpeg1Video:
            case MediaContainers.Mpeg2Video:
            case MediaContainers.H261:
            case MediaContainers.H263:
            case MediaContainers.H26L:
            case MediaContainers.Swf:
            case MediaContainers.Ass:
            case MediaContainers.Ssa:
            case MediaContainers.Ifv:
            case MediaContainers.LiveFlv:
            case MediaContainers.Vc1:
            case MediaContainers.Vc1Test:
            case MediaContainers.Gif:
            case MediaContainers.Psp:
            case MediaContainers.Webp:
                return null;
        }

        var selector = new DefaultDemuxerSelector();
        // The selector is queried by format name only; no file extension is passed.
        return selector.SelectDemuxer(container?.GetFirstAliasOrName(), null);
    }

    /// <summary>
    /// Looks up a muxer by file extension alone and returns its subtitle codec. The result is null
    /// when no muxer matches or when the matched muxer has no subtitle codec.
    /// </summary>
    public static SubtitleMediaTypes? GetDefaultSubtitleCodecByMuxerFileExtension(string extension)
    {
        var selector = new DefaultMuxerSelector();
        var muxer = selector.SelectMuxer(null, extension);

        return muxer?.SubtitleCodec;
    }

    /// <summary>
    /// Maps each subtitle type to the encoder registered under the matching name. Types not listed
    /// here return null, so callers must handle a missing encoder.
    /// </summary>
    public static SubtitleEncoderBase? CreateSubtitleEncoder(SubtitleMediaTypes subtitleType)
    {
        switch (subtitleType)
        {
            case SubtitleMediaTypes.ass:
                return FeatureFactory.CreateSubtitleEncoder(RegisteredSubtitleEncoders.ass);
            case SubtitleMediaTypes.dvb_subtitle:
                return FeatureFactory.CreateSubtitleEncoder(RegisteredSubtitleEncoders.dvbsub);
            case SubtitleMediaTypes.dvd_subtitle:
                return FeatureFactory.CreateSubtitleEncoder(RegisteredSubtitleEncoders.dvdsub);
            case SubtitleMediaTypes.mov_text:
                return FeatureFactory.CreateSubtitleEncoder(RegisteredSubtitleEncoders.mov_text);
            case SubtitleMediaTypes.srt:
                return FeatureFactory.CreateSubtitleEncoder(RegisteredSubtitleEncoders.srt);
            case SubtitleMediaTypes.ssa:
                return FeatureFactory.CreateSubtitleEncoder(RegisteredSubtitleEncoders.ssa);
            case SubtitleMediaTypes.subrip:
                return FeatureFactory.CreateSubtitleEncoder(RegisteredSubtitleEncoders.subrip);
            case SubtitleMediaTypes.text:
                return FeatureFactory.CreateSubtitleEncoder(RegisteredSubtitleEncoders.text);
            case SubtitleMediaTypes.ttml:
                return FeatureFactory.CreateSubtitleEncoder(RegisteredSubtitleEncoders.ttml);
            case SubtitleMediaTypes.webvtt:
                return FeatureFactory.CreateSubtitleEncoder(RegisteredSubtitleEncoders.webvtt);
            case SubtitleMediaTypes.xsub:
                return FeatureFactory.CreateSubtitleEncoder(RegisteredSubtitleEncoders.xsub);
            default:
                return null;
        }
    }

    /// <summary>
    /// Infers the audio codec based on the container.
    /// </summary>
    public static string InferAudioCodec(string container)
    {
        // Normalizes the input to a single leading dot, so "mp3", ".mp3" and "..mp3" all compare
        // as ".mp3". A null container becomes "." and falls through to "copy".
        var ext = "." + (container ?? string.Empty).TrimStart('.');

        if (string.Equals(ext, ".mp3", StringComparison.OrdinalIgnoreCase))
        {
            return "mp3";
        }

        if (string.Equals(ext, ".aac", StringComparison.OrdinalIgnoreCase))
        {
            return "aac";
        }

        if (string.Equals(ext, ".wma", StringComparison.OrdinalIgnoreCase))
        {
            return "wma";
        }

        // The Ogg and WebM audio and video extensions all infer vorbis.
        if (string.Equals(ext, ".ogg", StringComparison.OrdinalIgnoreCase))
        {
            return "vorbis";
        }

        if (string.Equals(ext, ".oga", StringComparison.OrdinalIgnoreCase))
        {
            return "vorbis";
        }

        if (string.Equals(ext, ".ogv", StringComparison.OrdinalIgnoreCase))
        {
            return "vorbis";
        }

        if (string.Equals(ext, ".webm", StringComparison.OrdinalIgnoreCase))
        {
            return "vorbis";
        }

        if (string.Equals(ext, ".webma", StringComparison.OrdinalIgnoreCase))
        {
            return "vorbis";
        }

        if (string.Equals(ext, ".opus", StringComparison.OrdinalIgnoreCase))
        {
            return "opus";
        }

        // "copy" here means no codec could be inferred; CreateAudioOutputStreamInfo treats that
        // value as "nothing to add".
        return "copy";
    }

    /// <summary>
    /// Infers the video codec based on the url.
    /// </summary>
    public static string InferVideoCodec(string url)
    {
        // Only the extension after the last dot counts. AttachMediaSourceInfo passes "test." plus
        // the container when it has no URL, so a webm container infers vpx.
        var ext = Path.GetExtension(url);

        if (string.Equals(ext, ".asf", StringComparison.OrdinalIgnoreCase))
        {
            return "wmv";
        }

        if (string.Equals(ext, ".webm", StringComparison.OrdinalIgnoreCase))
        {
            return "vpx";
        }

        if (string.Equals(ext, ".ogg", StringComparison.OrdinalIgnoreCase)
            || string.Equals(ext, ".ogv", StringComparison.OrdinalIgnoreCase))
        {
            return "theora";
        }

        if (string.Equals(ext, ".m3u8", StringComparison.OrdinalIgnoreCase)
            || string.Equals(ext, ".ts", StringComparison.OrdinalIgnoreCase))
        {
            // HLS playlists and transport streams are both assumed to carry h264.
            return "h264";
        }

        return "copy";
    }

    public static string GetTimeParameter(long ticks)
    {
        // The format uses the hours component, which does not include days. For example, 90
        // minutes (54,000,000,000 ticks) gives 01:30:00.000, and a value of one day or more loses
        // its days part.
        var time = TimeSpan.FromTicks(ticks);

        return time.ToString(@"hh\:mm\:ss\.fff", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Returns a relative efficiency: 2/3 for hevc/h265, vp9 and av1, and 1 for every other codec.
    /// GetVideoBitrateParamValue divides the output codec's factor by the input codec's factor, so
    /// hevc to h264 gives 1.5 and h264 to hevc gives 2/3.
    /// </summary>
    private static double GetVideoBitrateScaleFactor(string codec)
    {
        // hack alert, assume all transcoded video related codecs are more efficient
        if (codec.EqualsIgnoreCase("h265")
            || codec.EqualsIgnoreCase("hevc")
            || codec.EqualsIgnoreCase("vp9")
            || codec.EqualsIgnoreCase("av1"))
        {
            return 2.0 / 3;
        }

        return 1;
    }

    /// <summary>
    /// Applies the factor but raises it to a floor for low bitrates: at least 4x up to 500 kbps, 3x
    /// up to 1 Mbps, 2.5x up to 2 Mbps and 2x up to 3 Mbps. For example, 800,000 with factor 2/3
    /// becomes 2,400,000, while 4,000,000 with 2/3 becomes 2,666,667.
    /// </summary>
    public static int ScaleBitrate(int bitrate, double scaleFactor)
    {
        if (bitrate <= 500000)
        {
            scaleFactor = Math.Max(scaleFactor, 4);
        }
        else if (bitrate <= 1000000)
        {
            scaleFactor = Math.Max(scaleFactor, 3);
        }
        else if (bitrate <= 2000000)
        {
            scaleFactor = Math.Max(scaleFactor, 2.5);
        }
        else if (bitrate <= 3000000)
        {
            scaleFactor = Math.Max(scaleFactor, 2);
        }

        // Convert.ToInt32 rounds to the nearest integer and throws OverflowException if the
        // product exceeds int.MaxValue.
        return Convert.ToInt32(scaleFactor * bitrate);
    }

    /// <summary>
    /// Fits the video inside the requested maximum box while keeping its aspect ratio, then rounds
    /// both sides to even numbers. A missing maximum uses the source dimension, and a null source
    /// size gives null.
    /// </summary>
    public static Resolution? GetFixedOutputSize(Resolution? videoSize, int? requestedMaxWidth, int? requestedMaxHeight)
    {
        if (videoSize is null)
        {
            return null;
        }

        // From here on, just do our best to calculate the output size according to specified output limitations.
        // Only reduce the size, never increase the original resolution.
        var videoStreamWidth = Convert.ToDouble(videoSize.Value.Width);
        var videoStreamHeight = Convert.ToDouble(videoSize.Value.Height);
        var outputMaxWidth = requestedMaxWidth.HasValue ? Convert.ToDouble(requestedMaxWidth.Value) : videoStreamWidth;
        var outputMaxHeight = requestedMaxHeight.HasValue ? Convert.ToDouble(requestedMaxHeight.Value) : videoStreamHeight;

        if (videoStreamWidth > outputMaxWidth || videoStreamHeight > outputMaxHeight)
        {
            // Approximate original aspect ratio and then calculate new width & height based on most restrictive constraint.
            var scale = Math.Min(outputMaxWidth / videoStreamWidth, outputMaxHeight / videoStreamHeight);
            // Truncating and taking the minimum with the maximum keeps floating-point error from
            // pushing a side past its limit.
            videoStreamWidth = Math.Min(outputMaxWidth, Math.Truncate(videoStreamWidth * scale));
            videoStreamHeight = Math.Min(outputMaxHeight, Math.Truncate(videoStreamHeight * scale));
        }

        // Width and height must be divisible by two.
        videoStreamWidth = 2 * Math.Round(videoStreamWidth / 2);
        videoStreamHeight = 2 * Math.Round(videoStreamHeight / 2);

        return new Resolution(Convert.ToInt32(videoStreamWidth), Convert.ToInt32(videoStreamHeight));
    }

    /// <summary>
    /// A large probe size is emitted only for a finite, multi-path (concat) input;
    /// SetupInputProtocol sets the same value on the InputFile for that case.
    /// </summary>
    public static string GetProbeSizeArgument(string inputPath, bool isInfiniteStream)
    {
        return isInfiniteStream || inputPath.IndexOf('|', StringComparison.OrdinalIgnoreCase) == -1
            ? string.Empty
            : "-probesize 1000000000";
    }

    public static string GetAnalyzeDurationArgument(string inputPath, MediaProtocol protocol, bool isInfiniteStream)
    {
        // A finite concat input gets a fixed 200,000,000-microsecond analysis window, matching
        // SetupInputProtocol.
        if (!isInfiniteStream && inputPath.IndexOf('|', StringComparison.OrdinalIgnoreCase) != -1)
        {
            return "-analyzeduration 200000000";
        }

        var analyzeDurationMs = GetAnalyzeDurationMs(protocol, isInfiniteStream);

        if (analyzeDurationMs > 0)
        {
            // The milliseconds are converted to the microseconds ffmpeg expects. For example, an
            // infinite stream's 3000 ms gives -analyzeduration 3000000, while finite single inputs
            // get 0 ms and so no argument.
            return "-analyzeduration " + (analyzeDurationMs * 1000).ToString(CultureInfo.InvariantCulture);
        }

        return string.Empty;
    }

    public static int GetAnalyzeDurationMs(MediaSourceInfo mediaSource)
    {
        return GetAnalyzeDurationMs(mediaSource.Protocol, mediaSource.IsInfiniteStream);
    }

    /// <summary>
    /// Only isInfiniteStream affects the result; the protocol is not consulted.
    /// </summary>
    public static int GetAnalyzeDurationMs(MediaProtocol protocol, bool isInfiniteStream)
    {
        if (isInfiniteStream)
        {
            return 3000;
        }

        return 0;
    }

    /// <summary>
    /// Determines if we can use fixed gop.
    /// </summary>
    /// <returns>True if fixed gop should be used.</returns>
    public static bool EnableFixedGOP(MediaStream? videoStream)
    {
        if (videoStream is null)
        {
            return false;
        }

        // Support fixed gop only for CFR.
        return videoStream.RealFrameRate.HasValue;
    }

    /// <summary>
    /// Escapes double quotes with a backslash so the path can sit inside the quoted input arguments
    /// built above; no other character is escaped.
    /// </summary>
    public static string NormalizePath(string path)
    {
        return path.Replace("\"", "\\\"", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// After this runs, Width and Height are null, so GetVideoBitrateParamValue no longer takes its
    /// early return for an explicit size, and CanStreamCopyVideo checks the stream against these
    /// maximums.
    /// </summary>
    private static void EnforceResolutionLimit(EncodingJobInfo state)
    {
        var request = state.BaseRequest;

        // Switch the incoming params to be ceilings rather than fixed values
        request.MaxWidth ??= request.Width;
        request.MaxHeight ??= request.Height;

        request.Width = null;
        request.Height = null;
    }

    /// <summary>
    /// Picks a stream of the given type in ascending Index order. An exact index match wins.
    /// Otherwise audio prefers the first stream with a positive channel count, then the first of
    /// any kind. Other types give the first stream, or null when returnFirstIfNoIndex is false. A
    /// desired index that matches nothing also falls back this way.
    /// </summary>
    private static MediaStream? GetMediaStream(List<MediaStream> allStream, int? desiredIndex, MediaStreamType type, bool returnFirstIfNoIndex = true)
    {
        var streams = allStream.Where(s => s.Type == type).OrderBy(i => i.Index).ToList();

        if (desiredIndex.HasValue)
        {
            var stream = streams.FirstOrDefault(s => s.Index == desiredIndex.Value);

            if (stream is not null)
            {
                return stream;
            }
        }

        if (returnFirstIfNoIndex && type == MediaStreamType.Audio)
        {
            // For example, with audio at index 1 (0 channels) and index 2 (6 channels) and a
            // desired index of 5, stream 2 is returned.
            return streams.FirstOrDefault(i => i.Channels is > 0) ?? streams.FirstOrDefault();
        }

        if (!returnFirstIfNoIndex)
        {
            return null;
        }

        return streams.FirstOrDefault();
    }

    /// <summary>
    /// Builds the subtitle outputs from three sources, in order: the request's own subtitle
    /// streams, then the VideoSideDataSubs indexes, then the HLS manifest candidates. The second
    /// and third passes skip any index already added. The result replaces state.SubtitleStreams.
    /// </summary>
    private static void SetStateSubtitleStreams(EncodingJobInfo state, MediaSourceInfo mediaSource, List<MediaStream> mediaStreams, IFfmpegManager ffmpegManager)
    {
        List<OutputStreamInfo> subs = new List<OutputStreamInfo>();
        foreach (var sub in state.BaseRequest.GetSubtitleStreams().ToList())
        {
            var index = sub.Index;

            // Because GetMediaStream falls back to the first subtitle stream, a requested index
            // that matches nothing is paired with that first stream. Entries whose resolved
            // delivery method is Hls are dropped here, so HLS entries are added only by the
            // manifest pass.
            if (GetMediaStream(mediaStreams, index, MediaStreamType.Subtitle) is not null
                && CreateSubtitleOutputStreamInfo(state, sub,
                        GetMediaStream(mediaStreams, index, MediaStreamType.Subtitle), ffmpegManager)
                    .SubtitleDeliveryMethod
                != SubtitleDeliveryMethod.Hls)
            {
                subs.Add(CreateSubtitleOutputStreamInfo(state, sub,
                    GetMediaStream(mediaStreams, index, MediaStreamType.Subtitle), ffmpegManager));
            }
        }

        // This is a comma-separated list of indexes, for example "3,5"; int.Parse throws
        // FormatException on any entry that is not an integer.
        var attachmentIndexes = (state.BaseRequest.VideoSideDataSubs ?? string.Empty)
            .Split(',', StringSplitOptions.RemoveEmptyEntries)
            .Select(i => int.Parse(i, CultureInfo.InvariantCulture))
            .ToArray();

        for (int i = 0; i < attachmentIndexes.Length; i++)
        {
            var index = attachmentIndexes[i];

            if (!subs.Any(s => s.Index == index))
            {
                var stream = GetMediaStream(mediaStreams, index, MediaStreamType.Subtitle);

                if (stream is not null && stream.Type == MediaStreamType.Subtitle)
                {
                    // These streams are requested with their own codec and the VideoSideData
                    // delivery method.
                    var subtitleStreamInfo = new RequestedStreamInfo()
                    {
                        Index = index,
                        Codecs = [stream.Codec],
                        SubtitleDeliveryMethod = SubtitleDeliveryMethod.VideoSideData
                    };
                    subs.Add(CreateSubtitleOutputStreamInfo(state, subtitleStreamInfo, stream, ffmpegManager));
                }
            }
        }

        // A non-empty value is the target subtitle format passed to SupportsSubtitleConversionTo
        // for HLS delivery.
        var managedDeliveryMethod = state.BaseRequest.ManifestSubtitles;

        if (!string.IsNullOrEmpty(managedDeliveryMethod))
        {
            // The HLS candidates are added only when no subtitle is using the Encode delivery
            // method.
            if (!subs.Any(s => s.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Encode))
            {
                // Indexes that do not match a subtitle stream in the media source resolve to null
                // and are filtered out.
                var hlsSubtitleKeys = GetEligibleSubtitleStreamIndexes(state.BaseRequest, mediaSource)
                    .Select(index => mediaSource.MediaStreams.FirstOrDefault(s => s.Index == index && s.Type == MediaStreamType.Subtitle))
                    .Where(i => i is not null)
                    .ToArray();

                for (int i = 0; i < hlsSubtitleKeys.Length; i++)
                {
                    var stream = hlsSubtitleKeys[i];

                    if (!subs.Any(s => s.Index == stream.Index))
                    {
                        // ffmpegManager decides, per stream, whether it can be converted to the
                        // manifest format in the request's context.
                        if (stream.Type == MediaStreamType.Subtitle
                            && ffmpegManager.SupportsSubtitleConversionTo(mediaSource, stream, managedDeliveryMethod.AsSpan(), state.BaseRequest.Context, SubtitleDeliveryMethod.Hls))
                        {
                            var subtitleStreamInfo = new RequestedStreamInfo()
                            {
                                Index = stream.Index,
                                Codecs = [stream.Codec],
                                SubtitleDeliveryMethod = SubtitleDeliveryMethod.Hls
                            };
                            subs.Add(CreateSubtitleOutputStreamInfo(state, subtitleStreamInfo, stream, ffmpegManager));
                        }
                    }
                }
            }
        }

        // CanStreamCopyVideo, NormalizeSubtitleEmbed and the offset computed in
        // AttachMediaSourceInfo all read this array afterwards.
        state.SubtitleStreams = subs.ToArray();
    }

    /// <summary>
    /// Uses the explicit SubtitleStreamIndexes list when it is given, and otherwise every subtitle
    /// stream in the source. int.Parse throws on malformed entries.
    /// </summary>
    private static int[] GetEligibleSubtitleStreamIndexes(BaseEncodingJobOptions request, MediaSourceInfo mediaSource)
    {
        var subtitleStreamIndexes = request.SubtitleStreamIndexes;

        if (string.IsNullOrEmpty(subtitleStreamIndexes))
        {
            return mediaSource.MediaStreams.Where(i => i.Type == MediaStreamType.Subtitle).Select(i => i.Index).ToArray();
        }

        return subtitleStreamIndexes.Split(',', StringSplitOptions.RemoveEmptyEntries)
            .Select(i => int.Parse(i, NumberStyles.Integer, CultureInfo.InvariantCulture))
            .ToArray();
    }

    /// <summary>
    /// The media source of a library item's own file: its container is the item's, else the
    /// file's extension.
    /// </summary>
    public static MediaSourceInfo GetFileMediaSource(BaseItem item, string id)
    {
        // For example, an item with no container and a path ending in a.MKV gets the container
        // "MKV", since only the leading dot is trimmed and case is kept.
        return new MediaSourceInfo
        {
            Id = id,
            Path = item.Path,
            Protocol = MediaProtocol.File,
            Container = string.IsNullOrEmpty(item.Container) ? Path.GetExtension(item.Path ?? string.Empty).TrimStart('.') : item.Container,
            MediaStreams = item.MediaStreams.ToList(),
            RunTimeTicks = item.RunTimeTicks,
        };
    }

    /// <summary>
    /// Fills the job state from a media source, and must run before TryVideoStreamCopy and the
    /// bitrate helpers, which read the streams it sets. It also changes the request itself: it may
    /// set VideoCodec, and it turns Width/Height into maximums.
    /// </summary>
    public static void AttachMediaSourceInfo(
        EncodingJobInfo state,
        MediaSourceInfo mediaSource,
        string? requestedUrl,
        IFfmpegManager ffmpegManager)
    {
        ArgumentNullException.ThrowIfNull(state);
        ArgumentNullException.ThrowIfNull(mediaSource);

        var path = mediaSource.Path;
        var protocol = mediaSource.Protocol;

        // The Direct* fields always keep the source's own location, even when the encoder reads
        // from an alternative path below.
        state.DirectMediaPath = path;
        state.DirectMediaProtocol = protocol;

        // The encoder path replaces the source path only when both the path and its protocol are
        // present.
        if (!string.IsNullOrEmpty(mediaSource.EncoderPath)
            && mediaSource.EncoderProtocol.HasValue)
        {
            path = mediaSource.EncoderPath;
            protocol = mediaSource.EncoderProtocol.Value;
        }

        state.MediaPath = path;
        state.MediaProtocol = protocol;

        state.InputContainer = mediaSource.Container;

        // An existing InputTimestamp is left untouched when the source has no timestamp.
        if (mediaSource.Timestamp.HasValue)
        {
            state.InputTimestamp = mediaSource.Timestamp.Value;
        }

        state.RunTimeTicks = mediaSource.RunTimeTicks;
        state.RemoteHttpHeaders = mediaSource.RequiredHttpHeaders;

        // This check reads the source's own protocol, not the encoder override, so a wtv source
        // gets these sync values even when the encoder reads from another path.
        if (state.ReadInputAtNativeFramerate
            || (mediaSource.Protocol == MediaProtocol.File &&
                string.Equals(mediaSource.Container, "wtv", StringComparison.OrdinalIgnoreCase)))
        {
            state.InputVideoSync = "-1";
            state.InputAudioSync = "1";
        }

        // wma and asf sources always get audio sync "1", whether or not the branch above ran.
        if (string.Equals(mediaSource.Container, "wma", StringComparison.OrdinalIgnoreCase)
            || string.Equals(mediaSource.Container, "asf", StringComparison.OrdinalIgnoreCase))
        {
            state.InputAudioSync = "1";
        }

        var mediaStreams = mediaSource.MediaStreams;

        var request = state.BaseRequest;

        if (state.IsVideoRequest)
        {
            if (string.IsNullOrEmpty(request.VideoCodec))
            {
                if (string.IsNullOrEmpty(requestedUrl))
                {
                    // Without a URL, the extension comes from the request container. For example,
                    // "webm" gives "test.webm", which infers vpx, and an unknown container infers
                    // "copy".
                    requestedUrl = "test." + request.Container;
                }

                request.VideoCodec = InferVideoCodec(requestedUrl);
            }

            // The video stream falls back to the first video stream when the index is missing or
            // matches nothing. Subtitles are only set up for video requests.
            state.VideoStream = GetMediaStream(mediaStreams, request.VideoStreamIndex, MediaStreamType.Video);
            SetStateSubtitleStreams(state, mediaSource, mediaStreams, ffmpegManager);
        }

        var audioStreams = state.BaseRequest.GetAudioStreams().ToList();

        // When no audio streams are requested, a single default stream is built from the
        // request-level audio settings.
        if (audioStreams.Count == 0)
        {
            var defaultAudioStream = GetMediaStream(mediaStreams, null, MediaStreamType.Audio);

            if (defaultAudioStream is not null)
            {
                audioStreams.Add(new RequestedStreamInfo
                {
                    Index = defaultAudioStream.Index,
                    OriginalStream = defaultAudioStream,
                    Bitrate = state.BaseRequest.AudioBitRate,
                    Codecs = (state.BaseRequest.AudioCodec ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries),
                    SampleRate = state.BaseRequest.AudioSampleRate,
                    AudioChannels = state.BaseRequest.MaxAudioChannels ?? state.BaseRequest.AudioChannels,
                    IsDefault = true
                });
            }
        }

        var audioOutputStreams = new List<OutputStreamInfo>();
        foreach (var stream in audioStreams)
        {
            var index = stream.Index;

            // Through the GetMediaStream fallback, an index that matches nothing maps to the
            // default audio stream, so it is not skipped.
            var requestedAudioStream = GetMediaStream(mediaStreams, index, MediaStreamType.Audio);
            if (requestedAudioStream is not null)
            {
                audioOutputStreams.Add(CreateAudioOutputStreamInfo(state, stream, requestedAudioStream, ffmpegManager));
            }
        }

        if (request.AudioStreamIndex is null)
        {
            // for external audio streams we won't have a proper stream source, so we remove those outputs that it would select
            var filteredAudioOutputStreams = audioOutputStreams.Where(e => e.OriginalStream?.Channels is not 0).ToList();
            if (filteredAudioOutputStreams.Count > 0)
            {
                audioOutputStreams = filteredAudioOutputStreams;
            }
        }

        state.AudioStreams = audioOutputStreams.ToArray();

        if (state.IsVideoRequest)
        {
            // The first subtitle with the Encode delivery method gets an offset only when it comes
            // from inside the file.
            var internalSubtitleOutputStream = state.SubtitleStreams.FirstOrDefault(i => i.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Encode);

            if (internalSubtitleOutputStream is not null && !internalSubtitleOutputStream.OriginalStream.IsExternal)
            {
                // This is the stream's position among the file's internal subtitle streams, in
                // source order. For example, with internal subtitles at indexes 3, 4 and 7 and 7
                // selected, the offset is 2.
                state.InternalSubtitleStreamOffset = mediaStreams
                    .Where(i => i.Type == MediaStreamType.Subtitle && !i.IsExternal)
                    .ToList()
                    .IndexOf(internalSubtitleOutputStream.OriginalStream);
            }

            EnforceResolutionLimit(state);

            // This has to come after SetStateSubtitleStreams, because it rewrites the delivery
            // methods that method produced.
            NormalizeSubtitleEmbed(state);
        }

        state.MediaSource = mediaSource;
    }

    /// <summary>
    /// Builds one subtitle output. The codec is the first requested codec ffmpeg can encode,
    /// falling back to the source codec, and it is only set when codecs were requested. An Embed
    /// output with no codec, or with eia_608, is switched to Encode with its codec cleared.
    /// </summary>
    private static OutputStreamInfo CreateSubtitleOutputStreamInfo(EncodingJobInfo state, RequestedStreamInfo requestedStream,
        MediaStream originalStream, IFfmpegManager ffmpegManager)
    {
        OutputStreamInfo outputStreamInfo = new OutputStreamInfo()
        {
            Index = requestedStream.Index,
            OriginalStream = originalStream,
            IsDefault = requestedStream.IsDefault,
            SubtitleDeliveryMethod = requestedStream.SubtitleDeliveryMethod

        };

        if (requestedStream.Codecs.Length > 0)
        {
            // For example, if the requested codecs are [srt] and srt is encodable, the output
            // codec is srt; if none is encodable, the source codec is kept.
            outputStreamInfo.Codec = requestedStream.Codecs
                                         .FirstOrDefault(
                                             i => ffmpegManager.CanEncodeToSubtitleCodec(i.AsSpan()))
                                     ?? originalStream.Codec;
        }

        if (outputStreamInfo.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Embed)
        {
            if (string.IsNullOrEmpty(outputStreamInfo.Codec) || outputStreamInfo.Codec == "eia_608")
            {
                outputStreamInfo.SubtitleDeliveryMethod = SubtitleDeliveryMethod.Encode;
                outputStreamInfo.Codec = null;
            }
        }

        return outputStreamInfo;
    }

    /// <summary>
    /// Snaps the rate down to the largest table entry that does not exceed it. For example, 32000
    /// gives 22050, 50000 gives 48000, and 192000 gives 96000. Rates below 16000 are returned
    /// unchanged, for example 8000 stays 8000.
    /// </summary>
    public static int SanitizeSampleRate(int sampleRate)
    {
        var result = sampleRate;
        foreach (var number in SanitizeSampleRates)
        {
            if (sampleRate < number)
            {
                break;
            }

            result = number;
        }

        return result;
    }

    /// <summary>
    /// Builds one audio output. The codec is chosen before the channels because the per-codec
    /// channel option is looked up by that codec.
    /// </summary>
    private static OutputStreamInfo CreateAudioOutputStreamInfo(EncodingJobInfo state, RequestedStreamInfo requestedStream,
        MediaStream originalStream, IFfmpegManager ffmpegManager)
    {
        OutputStreamInfo outputStreamInfo = new OutputStreamInfo()
        {
            Index = requestedStream.Index,
            OriginalStream = originalStream,
            RequestedBitrate = requestedStream.Bitrate,
            RequestedSampleRate = requestedStream.SampleRate,
            RequestedChannels = requestedStream.AudioChannels,
            IsDefault = requestedStream.IsDefault
        };

        var requestedCodecs = requestedStream.Codecs;

        if (requestedCodecs.Length == 0)
        {
            // when no codecs are passed in the url, we will just inject the container's default audio codec
            var inferredAudioCodec = InferAudioCodec(state.BaseRequest.Container);

            // A "copy" inference adds nothing, so the candidate list stays empty and
            // GetOutputAudioCodec ends with "copy".
            if (!string.IsNullOrEmpty(inferredAudioCodec) && !string.Equals(inferredAudioCodec, "copy", StringComparison.OrdinalIgnoreCase))
            {
                requestedCodecs = [inferredAudioCodec];
            }
        }

        outputStreamInfo.Codec = GetOutputAudioCodec(state, outputStreamInfo, requestedCodecs, ffmpegManager);
        outputStreamInfo.RequestedChannels = GetRequestedAudioChannels(state, requestedStream, outputStreamInfo.Codec);

        return outputStreamInfo;
    }

    /// <summary>
    /// Channels requested for the stream win. Otherwise the request's per-codec "audiochannels"
    /// option is used, and it gives null when missing or not an integer.
    /// </summary>
    private static int? GetRequestedAudioChannels(EncodingJobInfo state, RequestedStreamInfo requestedStream, string codec)
    {
        if (requestedStream.AudioChannels is not null)
        {
            return requestedStream.AudioChannels;
        }

        var codecChannels = state.BaseRequest.GetOption(codec, "audiochannels");
        if (!string.IsNullOrEmpty(codecChannels)
            && int.TryParse(codecChannels, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value))
        {
            return value;
        }

        return null;
    }

    /// <summary>
    /// Every DVBSUB source subtitle, matched case-insensitively, is switched to Encode whatever its
    /// requested delivery method, except when it is delivered via HLS.
    /// </summary>
    private static void NormalizeSubtitleEmbed(EncodingJobInfo state)
    {
        foreach (var subtitleStream in state.SubtitleStreams)
        {
            if (string.Equals(subtitleStream.OriginalStream.Codec, "DVBSUB", StringComparison.OrdinalIgnoreCase)
                && subtitleStream.SubtitleDeliveryMethod != SubtitleDeliveryMethod.Hls)
            {
                subtitleStream.SubtitleDeliveryMethod = SubtitleDeliveryMethod.Encode;
            }
        }
    }

    /// <summary>
    /// Returns the target video bitrate together with the codec scale. When both Height and Width
    /// are still set, the requested bitrate is returned with scale 1, unchanged. The returned scale
    /// is the value before ScaleBitrate raises it.
    /// </summary>
    public static Tuple<int?, double> GetVideoBitrateParamValue(EncodingJobInfo state)
    {
        BaseEncodingJobOptions? request = state.BaseRequest;
        MediaStream? videoStream = state.VideoStream;

        var bitrate = request.VideoBitRate;
        var scale = 1.0;

        if (request.Height is not null && request.Width is not null)
        {
            return new Tuple<int?, double>(bitrate, scale);
        }

        string? outputVideoCodec = state.OutputVideoCodec;

        if (videoStream is not null && videoStream.BitRate.HasValue)
        {
            // For example, an hevc source going to h264 gets a scale of 1 / (2/3) = 1.5, so a
            // 4,000,000 source gives 6,000,000.
            var inputScaleFactor = GetVideoBitrateScaleFactor(videoStream.Codec);

            scale = GetVideoBitrateScaleFactor(outputVideoCodec) / inputScaleFactor;

            if (state.BaseRequest.Context == EncodingContext.Static)
            {
                // In a static context the scale cannot exceed 1; for that hevc source it becomes
                // 1, giving 4,000,000. ScaleBitrate's low-bitrate floors still apply afterwards.
                scale = Math.Min(scale, 1);
            }

            var inputBitrate = videoStream.BitRate.Value;

            // For example, a 1,500,000 h264 source going to h264 has scale 1, which ScaleBitrate
            // raises to 2.5, giving 3,750,000.
            bitrate = ScaleBitrate(inputBitrate, scale);
        }

        // If a max bitrate was requested, don't let the scaled bitrate exceed it
        if (bitrate.HasValue && request.VideoBitRate.HasValue)
        {
            bitrate = Math.Min(bitrate.Value, request.VideoBitRate.Value);
        }

        if (bitrate.HasValue)
        {
            // The result is finally capped by the maximum bitrate of the requested h264 or hevc
            // level, if one is known.
            bitrate = ApplyCodecBitrateLimits(state, bitrate.Value);
        }

        return new Tuple<int?, double>(bitrate, scale);
    }

    /// <summary>
    /// Returns limits only for h264 or hevc output with a requested level that parses to that
    /// codec's level enum. Any other case gives null, meaning no level limit.
    /// </summary>
    private static LevelInformation? GetMaxLevelInformation(EncodingJobInfo state)
    {
        string? outputVideoCodec = state.OutputVideoCodec;

        if (string.Equals(outputVideoCodec, "h264", StringComparison.OrdinalIgnoreCase))
        {
            var requestLevel = state.GetRequestedLevel(outputVideoCodec);

            if (!string.IsNullOrEmpty(requestLevel))
            {
                var h264Level = requestLevel.EnumFromStringOrAlias<AvcLevels>();
                if (h264Level is not null)
                {
                    return h264Level.CreateLevelInformation();
                }
            }
        }
        else if (string.Equals(outputVideoCodec, "hevc", StringComparison.OrdinalIgnoreCase))
        {
            var requestLevel = state.GetRequestedLevel(outputVideoCodec);

            if (!string.IsNullOrEmpty(requestLevel))
            {
                var hevcLevel = requestLevel.EnumFromStringOrAlias<HevcLevels>();
                if (hevcLevel is not null)
                {
                    return hevcLevel.CreateLevelInformation();
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Leaves the bitrate unchanged when no level or no level maximum bitrate is known.
    /// </summary>
    private static int ApplyCodecBitrateLimits(EncodingJobInfo state, int videoBitrate)
    {
        var levelInformation = GetMaxLevelInformation(state);

        var levelMaxBitrate = levelInformation?.MaxBitRate?.bps;
        if (levelMaxBitrate is not null)
        {
            videoBitrate = Convert.ToInt32(Math.Min(levelMaxBitrate.Value, videoBitrate));
        }

        return videoBitrate;
    }

    /// <summary>
    /// Checks the requested maximum size, or the video size when no maximum is given, against the
    /// requested codec level. If no resolution allowed by that level contains it, both maximums are
    /// replaced by the level's largest resolution.
    /// </summary>
    public static void ApplyCodecResolutionLimits(EncodingJobInfo state, int? videoWidth, int? videoHeight, ResolutionOptions resolution)
    {
        int? maxWidth = resolution.MaxWidth;
        int? maxHeight = resolution.MaxHeight;

        if (maxWidth is null && maxHeight is null)
        {
            maxWidth = videoWidth;
            maxHeight = videoHeight;
        }

        // With neither limits nor a known video size there is nothing to check.
        if (maxWidth is null && maxHeight is null)
        {
            return;
        }

        var levelInformation = GetMaxLevelInformation(state);
        if (levelInformation is null || levelInformation.ResolutionRates.Count == 0)
        {
            return;
        }

        // With both sides known, the whole resolution is compared using Resolution's own ordering;
        // with only one side, just that dimension is compared.
        if (maxWidth is not null && maxHeight is not null)
        {
            Resolution res = new Resolution(maxWidth.Value, maxHeight.Value);

            if (!levelInformation.ResolutionRates.Any(e => res <= e.Resolution))
            {
                Resolution max = levelInformation.ResolutionRates.Select(i => i.Resolution).Max();
                resolution.MaxWidth = max.Width;
                resolution.MaxHeight = max.Height;
            }
        }
        else if (maxWidth is not null)
        {
            if (!levelInformation.ResolutionRates.Any(e => maxWidth <= e.Width))
            {
                Resolution max = levelInformation.ResolutionRates.Select(i => i.Resolution).Max();
                resolution.MaxWidth = max.Width;
                resolution.MaxHeight = max.Height;
            }
        }
        else
        {
            if (!levelInformation.ResolutionRates.Any(e => maxHeight <= e.Height))
            {
                Resolution max = levelInformation.ResolutionRates.Select(i => i.Resolution).Max();
                resolution.MaxWidth = max.Width;
                resolution.MaxHeight = max.Height;
            }
        }
    }

    /// <summary>
    /// Prepares a path for use inside a quoted ffmpeg filter argument. Backslashes become slashes,
    /// colons are escaped, and each single quote becomes '\\\''. For example, C:\subs\a.srt becomes
    /// C\:/subs/a.srt.
    /// </summary>
    public static string EscapeSubtitleFilterPath(ReadOnlySpan<char> path)
    {
        string ffmpegPath =
            path.ToString()
                .Replace('\\', '/')
                .Replace(":", "\\:", StringComparison.OrdinalIgnoreCase)
                .Replace("'", "'\\\\\\''", StringComparison.OrdinalIgnoreCase);

        return ffmpegPath;
    }

    /// <summary>
    /// Computes the channel count to ask the encoder for. It starts from the requested channels,
    /// then takes the minimum with TranscodingMaxAudioChannels when transcoding, with the source's
    /// channel count, and with a codec cap when transcoding. The cap is 2 for wma or mp3 and 6 for
    /// any other codec.
    /// </summary>
    public static int? GetNumAudioChannelsParam(
        EncodingJobInfo state,
        OutputStreamInfo outputStreamInfo,
        string outputAudioCodec)
    {
        var inputChannels = outputStreamInfo.OriginalStream?.Channels;
        // A null count also stays null here, because the comparison is false for null.
        if (inputChannels <= 0)
        {
            // unknown number of channels, this can cause ffmpeg to fail
            inputChannels = null;
        }

        int? transcoderChannelLimit;

        var codec = outputAudioCodec ?? string.Empty;

        if (codec.IndexOf("wma", StringComparison.OrdinalIgnoreCase) != -1)
        {
            transcoderChannelLimit = 2;
        }
        else if (codec.IndexOf("mp3", StringComparison.OrdinalIgnoreCase) != -1)
        {
            transcoderChannelLimit = 2;
        }
        else
        {
            transcoderChannelLimit = 6;
        }

        // "copy" skips both the transcoding maximum and the codec cap. For example, an 8-channel
        // source gives 8 when copied, 6 for aac, and 2 for mp3.
        var isTranscodingAudio = !string.Equals(codec, "copy", StringComparison.OrdinalIgnoreCase);

        var encoderChannelLimit = state.GetRequestedAudioChannels(outputStreamInfo, codec);

        if (isTranscodingAudio)
        {
            encoderChannelLimit = GetMinValue(state.BaseRequest.TranscodingMaxAudioChannels, encoderChannelLimit);
        }

        if (inputChannels is not null)
        {
            encoderChannelLimit = encoderChannelLimit.HasValue
                ? Math.Min(encoderChannelLimit.Value, inputChannels.Value)
                : inputChannels.Value;
        }

        if (isTranscodingAudio && transcoderChannelLimit.HasValue)
        {
            encoderChannelLimit = encoderChannelLimit.HasValue ? Math.Min(encoderChannelLimit.Value, transcoderChannelLimit.Value) : transcoderChannelLimit.Value;
        }

        return encoderChannelLimit;
    }

    /// <summary>
    /// Returns the smaller of two optional values, ignoring a null one; it returns null only when
    /// both are null.
    /// </summary>
    private static int? GetMinValue(int? val1, int? val2)
    {
        if (val1 is null)
        {
            return val2;
        }

        if (val2 is null)
        {
            return val1;
        }

        return Math.Min(val1.Value, val2.Value);
    }

    /// <summary>
    /// Ranks an h264 profile by its position in the list, ignoring spaces and case. For example,
    /// "main" gives 3 and "ConstrainedBaseline" gives 0. An unlisted profile gives -1.
    /// </summary>
    private static int GetH264VideoProfileScore(string profile)
    {
        string[] profilesByQuality =
        [
            "Constrained Baseline",
            "Baseline",
            "Extended",
            "Main",
            "High",
            "Progressive High",
            "Constrained High"
        ];

        return Array.FindIndex(profilesByQuality, t => string.Equals(t.Replace(" ", "", StringComparison.OrdinalIgnoreCase), profile.Replace(" ", "", StringComparison.OrdinalIgnoreCase), StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Runs an ordered chain of checks, and the first one that fails returns false. A static
    /// request skips every check after AllowVideoStreamCopy. When all checks pass, the answer is
    /// the request's EnableAutoStreamCopy flag.
    /// </summary>
    private static bool CanStreamCopyVideo(EncodingJobInfo state, MediaStream videoStream)
    {
        var request = state.BaseRequest;

        if (!request.AllowVideoStreamCopy)
        {
            return false;
        }

        if (request.Static)
        {
            return true;
        }

        // An interlaced stream that must be deinterlaced is never copied. Otherwise it is copied
        // only for progressive jobs, or when the request explicitly allows interlaced copy.
        if (videoStream.IsInterlaced)
        {
            if (state.DeInterlace(videoStream.Codec, false))
            {
                return false;
            }

            if (state.TranscodingType != TranscodingJobType.Progressive && !state.BaseRequest.AllowInterlacedVideoStreamCopy)
            {
                return false;
            }
        }

        if (videoStream.IsAnamorphic == true && request.RequireNonAnamorphic)
        {
            return false;
        }

        // Any subtitle with the Encode delivery method rules out copying the video.
        foreach (var stream in state.SubtitleStreams)
        {
            if (stream.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Encode)
            {
                return false;
            }
        }

        if (string.IsNullOrEmpty(videoStream.Codec) || !state.SupportedVideoCodecs.Contains(videoStream.Codec, StringComparer.OrdinalIgnoreCase))
        {
            return false;
        }

        // Profiles are compared with the spaces removed from the stream's profile. The check is
        // skipped when nothing is requested or the stream's profile is unknown.
        string[] requestedProfiles = state.GetRequestedProfiles(videoStream.Codec);
        if (requestedProfiles.Length > 0 && !string.IsNullOrEmpty(videoStream.Profile))
        {
            if (string.Equals("h264", videoStream.Codec, StringComparison.OrdinalIgnoreCase))
            {
                // For an h264 profile that is not listed, only the first requested profile counts.
                // For example, with [high] requested, a Baseline stream (1 ≤ 4) passes, while an
                // unrankable profile (-1) fails. An unrankable requested profile scores -1, so any
                // known stream profile fails.
                if (!requestedProfiles.Contains(videoStream.Profile.Replace(" ", "", StringComparison.OrdinalIgnoreCase), StringComparer.OrdinalIgnoreCase))
                {
                    var currentScore = GetH264VideoProfileScore(videoStream.Profile);
                    var requestedScore = GetH264VideoProfileScore(requestedProfiles[0]);

                    if (currentScore == -1 || currentScore > requestedScore)
                    {
                        return false;
                    }
                }
            }
            else if (!requestedProfiles.Contains(videoStream.Profile.Replace(" ", "", StringComparison.OrdinalIgnoreCase), StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }
        }

        string[] requestedVideoRanges = state.GetRequestedVideoRanges(videoStream.Codec);
        if (requestedVideoRanges.Length > 0)
        {
            // A stream without a video range is treated as SDR.
            string requestedRange = videoStream.VideoRange ?? "SDR";

            if (!requestedVideoRanges.Contains(requestedRange, StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }
        }

        string[] codecTags = state.GetRequestedCodecTags(videoStream.Codec);
        // The tag allow-list and the exclusion list below are only applied when the stream has a
        // codec tag.
        if (codecTags.Length > 0 && !string.IsNullOrEmpty(videoStream.CodecTag))
        {
            if (!codecTags.Contains(videoStream.CodecTag ?? string.Empty, StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }
        }

        string[] excludedCodecTags = state.GetRequestedExcludedCodecTags(videoStream.Codec);
        if (excludedCodecTags.Length > 0 && !string.IsNullOrEmpty(videoStream.CodecTag) && excludedCodecTags.Contains(videoStream.CodecTag ?? string.Empty, StringComparer.OrdinalIgnoreCase))
        {
            return false;
        }

        // When a maximum is set, a stream whose size is unknown fails this check.
        if (request.MaxWidth.HasValue && (!videoStream.Width.HasValue || videoStream.Width.Value > request.MaxWidth.Value))
        {
            return false;
        }

        if (request.MaxHeight.HasValue && (!videoStream.Height.HasValue || videoStream.Height.Value > request.MaxHeight.Value))
        {
            return false;
        }

        // A requested maximum framerate takes precedence over a requested framerate. The stream's
        // sane real rate is preferred over its average, and an unknown stream rate fails.
        float? requestedFramerate = state.GetRequestedMaxFramerate(videoStream.Codec) ?? state.GetRequestedFramerate(videoStream.Codec);
        if (requestedFramerate.HasValue)
        {
            var streamFrameRate = videoStream.SaneRealFrameRate ?? videoStream.AverageFrameRate;
            if (!streamFrameRate.HasValue || streamFrameRate.Value > requestedFramerate.Value)
            {
                return false;
            }
        }

        if (request.VideoBitRate.HasValue)
        {
            // A stream with unknown bitrate passes only when the requested bitrate is at least
            // 100,000,000.
            if (!videoStream.BitRate.HasValue)
            {
                // Go ahead and copy 100Mbps+ video
                if (request.VideoBitRate.Value < 100000000)
                {
                    return false;
                }
            }
            else if (videoStream.BitRate.Value > request.VideoBitRate.Value)
            {
                return false;
            }
        }

        var requestedVideoBitDepth = state.GetRequestedVideoBitDepth(videoStream.Codec);
        if (requestedVideoBitDepth.HasValue)
        {
            // An unknown stream bit depth passes this check.
            var currentVideoBitDepth = CodecHelper.GetBitDepth(videoStream);

            if (currentVideoBitDepth.HasValue && currentVideoBitDepth.Value > requestedVideoBitDepth.Value)
            {
                return false;
            }
        }

        var requestedVideoRefFrames = state.GetRequestedMaxRefFrames(videoStream.Codec);
        if (requestedVideoRefFrames.HasValue && videoStream.RefFrames.HasValue && videoStream.RefFrames.Value > requestedVideoRefFrames.Value)
        {
            return false;
        }

        var requestedLevel = state.GetRequestedLevel(videoStream.Codec);
        // The level is compared as a number, so a requested level that does not parse skips this
        // check. For example, a requested "41" against a stream level of 51 fails.
        if (!string.IsNullOrEmpty(requestedLevel) && double.TryParse(requestedLevel, NumberStyles.Float, CultureInfo.InvariantCulture, out var reqLevel)
            && videoStream.Level.HasValue && videoStream.Level.Value > reqLevel)
        {
            return false;
        }

        if (state.IsPhysicallyRotatingByRequest)
        {
            return false;
        }

        return request.EnableAutoStreamCopy;
    }

    /// <summary>
    /// Audio counterpart of CanStreamCopyVideo. supportedAudioCodecs is the requested list already
    /// filtered to encodable codecs, so the source codec must be both requested and encodable for
    /// copy to be allowed.
    /// </summary>
    private static bool CanStreamCopyAudio(EncodingJobInfo state, OutputStreamInfo outputAudioStream, string[] supportedAudioCodecs)
    {
        var request = state.BaseRequest;

        if (!request.AllowAudioStreamCopy)
        {
            return false;
        }

        var audioStream = outputAudioStream.OriginalStream;
        if (audioStream is null)
        {
            return false;
        }

        // A source reporting 0 channels is never copied.
        if (audioStream.Channels == 0)
        {
            return false;
        }

        var bitDepth = state.GetRequestedAudioBitDepth(audioStream.Codec);
        if (bitDepth.HasValue)
        {
            if (audioStream.BitDepth.HasValue && audioStream.BitDepth.Value > bitDepth.Value)
            {
                return false;
            }
        }

        if (string.IsNullOrEmpty(audioStream.Codec) || !supportedAudioCodecs.Contains(audioStream.Codec, StringComparer.OrdinalIgnoreCase))
        {
            return false;
        }

        // The requested channel count is looked up with the source codec's name.
        var channels = state.GetRequestedAudioChannels(outputAudioStream, audioStream.Codec);

        if (channels.HasValue)
        {
            if (!audioStream.Channels.HasValue || audioStream.Channels.Value <= 0)
            {
                return false;
            }

            if (audioStream.Channels.Value > channels.Value)
            {
                return false;
            }
        }

        if (outputAudioStream.RequestedSampleRate.HasValue)
        {
            if (!audioStream.SampleRate.HasValue || audioStream.SampleRate.Value <= 0)
            {
                return false;
            }

            if (audioStream.SampleRate.Value > outputAudioStream.RequestedSampleRate.Value)
            {
                return false;
            }
        }

        if (outputAudioStream.RequestedBitrate.HasValue)
        {
            // Only more complicated if both bit rates are set
            if (audioStream.BitRate.HasValue && audioStream.BitRate.Value > 0)
            {
                if (audioStream.BitRate.Value > outputAudioStream.RequestedBitrate.Value)
                {
                    return false;
                }
            }
            else if (!string.Equals(audioStream.Codec, AudioMediaTypes.flac.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                // we don't know the bitrate for flac.
                return false;
            }
        }

        return state.BaseRequest.EnableAutoStreamCopy;
    }

    /// <summary>
    /// Chooses the output audio codec. A user policy that disables audio transcoding forces "copy"
    /// first. Otherwise the stream is copied when possible; if not, the candidates are reordered
    /// and the first one is taken. An empty candidate list gives "copy".
    /// </summary>
    private static string GetOutputAudioCodec(
        EncodingJobInfo state,
        OutputStreamInfo? outputAudioStream,
        string[] requestedCodecs,
        IFfmpegManager ffmpegManager)
    {
        var supportedAudioCodecs = requestedCodecs.Where(i => ffmpegManager.CanEncodeToAudioCodec(i.AsSpan())).ToList();

        var user = state.User;
        if (user is not null && !user.Policy.EnableAudioPlaybackTranscoding)
        {
            return "copy";
        }

        if (outputAudioStream is not null && CanStreamCopyAudio(state, outputAudioStream, supportedAudioCodecs.ToArray()))
        {
            return "copy";
        }

        // For example, with [ac3, aac] and a stereo source, ac3 is moved behind aac, so aac is
        // chosen. With a 6-channel source the ac3 channel count is at least 5, so ac3 stays first.
        ShiftAudioCodecsIfNeeded(state, outputAudioStream, supportedAudioCodecs);

        var codec = supportedAudioCodecs.FirstOrDefault();

        if (string.IsNullOrEmpty(codec))
        {
            codec = "copy";
        }

        return codec;
    }

    /// <summary>
    /// Sets OutputVideoCodec to "copy" when copying is allowed, or when the user's policy disables
    /// video transcoding; otherwise the value already set is left as it is. It must run after
    /// AttachMediaSourceInfo, because it reads the video and subtitle streams that method sets.
    /// </summary>
    public static void TryVideoStreamCopy(EncodingJobInfo state)
    {
        var videoStream = state.VideoStream;
        if (videoStream is not null
            && CanStreamCopyVideo(state, videoStream))
        {
            state.OutputVideoCodec = "copy";
        }
        else
        {
            var user = state.User;
            if (user is not null && !user.Policy.EnableVideoPlaybackTranscoding)
            {
                state.OutputVideoCodec = "copy";
            }
        }

        // This must follow the codec decision, because both the segment container and its length
        // depend on whether the video is copied.
        SetSegmentContainer(state);
    }

    public static void SetSegmentContainer(EncodingJobInfo state)
    {
        var baseRequest = state.BaseRequest;
        // A missing value means "ts". When several containers are listed, the first one that
        // survives the filter below wins.
        var segmentContainers = (baseRequest.SegmentContainer ?? "ts").Split(',', StringSplitOptions.RemoveEmptyEntries);

        if (segmentContainers.Length > 1)
        {
            // m4s and mp4 are only kept when copying hevc, av1 or vp9 video
            if (!state.IsVideoRequest
                || !string.Equals(state.OutputVideoCodec, "copy", StringComparison.OrdinalIgnoreCase)
                || !new[] { "hevc", "av1", "vp9" }.Contains(state.VideoStream?.Codec ?? string.Empty))
            {
                var validSegmentContainers = segmentContainers.Except(["m4s", "mp4"], StringComparer.OrdinalIgnoreCase).ToArray();
                // If removing m4s and mp4 would leave nothing, the original list is kept.
                if (validSegmentContainers.Length != 0)
                {
                    segmentContainers = validSegmentContainers;
                }
            }
        }

        state.SegmentContainer = segmentContainers[0];
        state.SegmentLength = GetSegmentLength(state);
    }

    /// <summary>
    /// A segment source's duration wins, then the requested length. When video is copied, the
    /// length is 6 seconds for Apple user agents, 3 for other segmented live streams and 6
    /// otherwise. Every other case gets 3.
    /// </summary>
    private static int GetSegmentLength(EncodingJobInfo state)
    {
        BaseEncodingJobOptions? request = state.BaseRequest;
        if (state.SegmentSource is not null)
        {
            // Convert.ToInt32 rounds halves to even, so a 4.5-second duration gives 4.
            return Convert.ToInt32(state.SegmentSource.SegmentDuration.TotalSeconds);
        }
        else if (request.SegmentLength.HasValue)
        {
            return request.SegmentLength.Value;
        }

        var isSegmentedLiveStream = state.IsSegmentedLiveStream;

        if (string.Equals(state.OutputVideoCodec, "copy", StringComparison.OrdinalIgnoreCase))
        {
            var userAgent = state.UserAgent ?? string.Empty;
            if (userAgent.IndexOf("AppleTV", StringComparison.OrdinalIgnoreCase) != -1 ||
                userAgent.IndexOf("cfnetwork", StringComparison.OrdinalIgnoreCase) != -1 ||
                userAgent.IndexOf("ipad", StringComparison.OrdinalIgnoreCase) != -1 ||
                userAgent.IndexOf("iphone", StringComparison.OrdinalIgnoreCase) != -1 ||
                userAgent.IndexOf("ipod", StringComparison.OrdinalIgnoreCase) != -1)
            {
                return 6;
            }

            if (isSegmentedLiveStream)
            {
                return 3;
            }

            return 6;
        }

        // All other scenarios, including audio
        return 3;
    }

    /// <summary>
    /// Requires both that diagnostics do not disable temp-segment writing and that the ffmpeg build
    /// supports it.
    /// </summary>
    public static bool AllowTempSegmentWriting(IFfmpegManager ffmpegManager, EncodingDiagnosticOptions options)
    {
        return !options.DisableTempSegmentWriting && ffmpegManager.FfmpegCapabilities.SupportsTempSegmentWriting;
    }

    /// <summary>
    /// Moves ac3, eac3, dca and truehd from the front of the candidate list to its end, in place.
    /// An ac3 or eac3 candidate stays in front when the job would output 5 or more channels. The
    /// caller then takes the first entry.
    /// </summary>
    private static void ShiftAudioCodecsIfNeeded(EncodingJobInfo state, OutputStreamInfo? outputStreamInfo, List<string> audioCodecs)
    {
        // Nothing to do here
        if (audioCodecs.Count < 2)
        {
            return;
        }

        string[] shiftAudioCodecs = ["ac3", "eac3", "dca", "truehd"];

        // If all codecs are caught by the shiftAudioCodecs, we cannot do anything
        // This will prevent an endless loop.
        if (audioCodecs.All(i => shiftAudioCodecs.Contains(i, StringComparer.OrdinalIgnoreCase)))
        {
            // Since at least one candidate is not in the shift list, the loop below always stops.
            return;
        }

        while (shiftAudioCodecs.Contains(audioCodecs[0], StringComparer.OrdinalIgnoreCase))
        {
            var shiftedAudioCodec = audioCodecs[0];
            if (string.Equals(shiftedAudioCodec, "ac3", StringComparison.OrdinalIgnoreCase) || string.Equals(shiftedAudioCodec, "eac3", StringComparison.OrdinalIgnoreCase))
            {
                // The channel count is computed as if this codec were the output, so the
                // transcoding caps apply.
                var numChannels = GetNumAudioChannelsParam(state, outputStreamInfo, shiftedAudioCodec);
                // AC3/EAC3 limits the audio channels to 5.1
                if (numChannels.HasValue && numChannels.Value >= 5)
                {
                    break;
                }
            }

            // Move shifted codec to the last place
            audioCodecs.RemoveAt(0);
            audioCodecs.Add(shiftedAudioCodec);
        }
    }

    /// <summary>
    /// Formats the custom headers into a single string with the header delimiter.
    /// </summary>
    /// <remarks>
    /// User-Agent and Referer are excluded from the result because they're escaped
    /// directly as process args.
    /// </remarks>
    public static string? FormatCustomHeaders(IDictionary<string, string> headers)
    {
        // For example, Cookie=a=1 and User-Agent=x produce "Cookie: a=1". Entries keep the
        // dictionary's enumeration order and are joined with CRLF, and the result is null when
        // none remain.
        var headerEntries = new List<string>();

        foreach (var headerEntry in headers)
        {
            var key = headerEntry.Key;

            var isUserAgent = string.Equals(key, "user-agent", StringComparison.OrdinalIgnoreCase);
            var isReferer = string.Equals(key, "referer", StringComparison.OrdinalIgnoreCase);

            if (!isUserAgent && !isReferer)
            {
                headerEntries.Add(headerEntry.Key + ": " + headerEntry.Value);
            }
        }

        if (headerEntries.Count == 0)
        {
            return null;
        }

        return string.Join("\r\n", headerEntries.ToArray());
    }

    /// <summary>
    /// Object-based counterpart of GetInputArgument that configures an InputFile directly. Paths
    /// are not quoted or escaped here. Headers reach only the HTTP protocol, and protocols not
    /// handled below leave InputProtocol unset.
    /// </summary>
    public static void SetupInputProtocol(InputFile inputFile, MediaProtocol protocol, string input, IDictionary<string, string> headers, IEnvironmentInfo environmentInfo, int localPort)
    {
        var inputs = input.Split('|');

        if (environmentInfo.OperatingSystem != OperatingSystem.Windows
            && inputs.Length > 0 && protocol == MediaProtocol.File)
        {
            var networkPrefix = inputs[0];
            // Unlike GetInputArgument, a single leading backslash is enough to treat the path as a
            // network share.
            if (networkPrefix.StartsWith('\\') || networkPrefix.ContainsIgnoreCase("smb:/"))
            {
                inputs = inputs.Select(i => string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0:D}/Items/File?Id={1}", localPort, WebUtility.UrlEncode(i))).ToArray();
                protocol = MediaProtocol.Http;
            }
        }

        string string_headers = null;

        if (inputs.Length > 1)
        {
            var concatInputs = string.Join('|', inputs);

            // A concat input gets the same probe size and analysis duration as
            // GetProbeSizeArgument and GetAnalyzeDurationArgument produce.
            inputFile.Url = string.Format(CultureInfo.InvariantCulture, "concat:{0}", concatInputs);
            inputFile.InputProtocol = new concat();
            inputFile.Options.probesize = 1000000000L;
            inputFile.Options.analyzeduration = 200000000L;
        }
        else
        {
            input = inputs[0].Trim();
            inputFile.Url = input;

            if (protocol == MediaProtocol.Rtp && input.ContainsIgnoreCase("rtp://"))
            {
                var parts = input.Replace("rtp://", string.Empty, StringComparison.OrdinalIgnoreCase).TrimStart('@')
                    .Split("@".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                if (parts.Length > 1)
                {
                    inputFile.Url = string.Format(CultureInfo.InvariantCulture, "rtp://@{0}?sources={1}", parts[1], parts[0]);
                }
            }

            string user_agent = null;
            // The exact key is looked up with the dictionary's own comparer. An empty value is
            // treated as absent, so no empty user agent is passed on.
            if (!headers.TryGetValue("User-Agent", out user_agent) || string.IsNullOrEmpty(user_agent))
            {
                user_agent = null;
            }

            string referer = null;
            if (!headers.TryGetValue("Referer", out referer) || string.IsNullOrEmpty(referer))
            {
                referer = null;
            }

            switch (protocol)
            {
                case MediaProtocol.File:
                    inputFile.InputProtocol = new @file();
                    break;
                case MediaProtocol.Ftp:
                    inputFile.InputProtocol = new ftp();
                    break;
                case MediaProtocol.Http:
                    {
                        // Any other headers are sent only with HTTP input; User-Agent and Referer
                        // go in their own fields.
                        string_headers = FormatCustomHeaders(headers);

                        inputFile.InputProtocol =
                            new http() { user_agent = user_agent, referer = referer, headers = string_headers };
                        break;
                    }

                case MediaProtocol.Rtmp:
                    inputFile.InputProtocol = new rtmp();
                    break;
                case MediaProtocol.Udp:
                    inputFile.InputProtocol = new udp();
                    break;
                case MediaProtocol.Rtp:
                    inputFile.InputProtocol = new rtp();
                    break;
                case MediaProtocol.Mms:
                    inputFile.InputProtocol = new mmsh();
                    break;
            }
        }
    }
}
