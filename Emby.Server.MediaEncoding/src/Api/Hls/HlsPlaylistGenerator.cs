/*
 * Builds the text of HLS playlists: a master playlist that points to one media playlist and,
 * optionally, to a group of subtitle playlists; the media playlist listing transcoded segments;
 * and subtitle playlists. GetMasterPlaylistFileText takes the incoming request's query string,
 * adds missing parameters, and reuses it for every child URL, so the child requests are rebuilt
 * with the same options. GetHlsVersion and GetHlsIndependentSegments derive header tags from the
 * StreamState's fMP4 flag and segment container. These are shared by the master and media
 * playlists. Each method writes lines into a fresh StringBuilder, in the order the playlist format
 * expects, and returns the result; no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Encoder;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.Services;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    /// <summary>
    /// Class HlsPlaylistGenerator.
    /// </summary>
    public static class HlsPlaylistGenerator
    {
        /// <summary>
        /// Gets the master playlist text.
        /// </summary>
        /// <param name="transcoderSupport">The transcoderSupport<see cref="ITranscoderSupport"/>.</param>
        /// <param name="state">The state<see cref="StreamState"/>.</param>
        /// <param name="localizationManager">The localizationManager<see cref="ILocalizationManager"/>.</param>
        /// <param name="rawUrl">The rawUrl<see cref="string"/>.</param>
        /// <param name="totalBitrate">The totalBitrate<see cref="int"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string GetMasterPlaylistFileText(
            ITranscoderSupport transcoderSupport,
            StreamState state,
            ILocalizationManager localizationManager,
            string rawUrl,
            int totalBitrate)
        {
            // The master playlist is written top to bottom. The header tags come first, then any
            // subtitle EXT-X-MEDIA lines, and last the single variant line followed by its URL.
            var builder = new StringBuilder();

            builder.AppendLine("#EXTM3U");
            builder.AppendLine("#EXT-X-VERSION:" + GetHlsVersion(state));

            // The independent-segments tag is written only when the container is not m4s or mp4
            // and the muxer is "hls". For example, a "ts" container with the "hls" muxer gets the
            // tag, and any "mp4" container never does.
            if (GetHlsIndependentSegments(state) && string.Equals(state.SegmentMuxer, "hls", StringComparison.OrdinalIgnoreCase))
            {
                builder.AppendLine("#EXT-X-INDEPENDENT-SEGMENTS");
            }

            var isLiveStream = state.IsSegmentedLiveStream;

            // Main stream
            var playlistUrl = isLiveStream ? "live.m3u8" : "main.m3u8";

            // Everything from the first '?' onward, including the '?', is carried into the child
            // playlist URLs. If the raw URL has no '?', the carried query starts empty and
            // parameters are appended to it with '&'.
            var queryStartIndex = rawUrl.IndexOf('?', StringComparison.OrdinalIgnoreCase);
            var requestQuery = queryStartIndex == -1 ? string.Empty : rawUrl.Substring(queryStartIndex);

            // The segment container is added only when the client did not already send one, so a
            // value in the request takes precedence over the state's value.
            if (requestQuery.IndexOf("SegmentContainer", StringComparison.OrdinalIgnoreCase) == -1 && !string.IsNullOrWhiteSpace(state.SegmentContainer))
            {
                requestQuery += "&SegmentContainer=" + state.SegmentContainer;
            }

            // For audio-only requests, the first audio stream's requested bitrate is passed on
            // unless the query already names AudioBitrate. Video requests never get this parameter
            // added here.
            if (!state.IsVideoRequest)
            {
                var audioStream = state.AudioStreams.FirstOrDefault();

                if (requestQuery.Contains("AudioBitrate", StringComparison.OrdinalIgnoreCase) == false
                    && audioStream is not null
                    && audioStream.RequestedBitrate.HasValue)
                {
                    requestQuery += "&AudioBitrate=" + audioStream.RequestedBitrate.Value.ToString(CultureInfo.InvariantCulture);
                }
            }

            // The check looks for "TranscodeReasons=" including the '=', so a parameter whose name
            // merely contains the text does not block the append.
            if (!string.IsNullOrWhiteSpace(state.BaseRequest.TranscodeReasons)
                && requestQuery.IndexOf("TranscodeReasons=", StringComparison.OrdinalIgnoreCase) == -1)
            {
                requestQuery += "&TranscodeReasons=" + state.BaseRequest.TranscodeReasons;
            }

            // For a live stream whose media source has no controller, StartTimeTicks is stripped
            // from the carried query, so the child playlist URL carries no start offset.
            if (isLiveStream
                && state.MediaSource.Controller is null)
            {
                requestQuery = MyHttpUtility.RemoveQueryParamsFromQueryString(requestQuery, new[] { "StartTimeTicks" });
            }

            playlistUrl += requestQuery;

            var subtitleMethod = (string.IsNullOrEmpty(state.BaseRequest.ManifestSubtitles) ? "vtt" : state.BaseRequest.ManifestSubtitles).EnumFromStringOrAlias<SubtitleMediaTypes>();

            // Only subtitle streams delivered as separate HLS renditions are listed in the
            // manifest. Other delivery methods are not listed here.
            var manifestSubtitles = state.SubtitleStreams
                .Where(i => i.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Hls)
                .ToList();

            // A subtitle group named "subs" is used only when all three conditions hold: there is
            // at least one HLS-delivered subtitle, the request is for video, and the client asked
            // for manifest subtitles.
            string subtitleGroup = manifestSubtitles.Count > 0 && state.IsVideoRequest && !string.IsNullOrEmpty(state.BaseRequest.ManifestSubtitles)
                ? "subs"
                : null;

            // If any subtitle is burned into the video, the group is dropped. In that case no
            // EXT-X-MEDIA subtitle lines and no SUBTITLES attribute are written, even when
            // HLS-delivered subtitles exist.
            if (state.SubtitleStreams.Any(i => i.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Encode))
            {
                subtitleGroup = null;
            }

            if (!string.IsNullOrWhiteSpace(subtitleGroup))
            {
                // The subtitle EXT-X-MEDIA lines must come before the variant line. Their GROUP-ID
                // "subs" matches the SUBTITLES attribute that AppendPlaylist adds.
                AddSubtitles(state, localizationManager, manifestSubtitles!, builder, requestQuery, isLiveStream);
            }

            AppendPlaylist(builder, state, playlistUrl, totalBitrate, subtitleGroup);

            return builder.ToString();
        }

        /// <summary>
        /// Gets the variant playlist.
        /// </summary>
        /// <param name="request">The request<see cref="StreamRequest"/>.</param>
        /// <param name="name">The name<see cref="string"/>.</param>
        /// <param name="segments">The segments<see cref="SegmentedStreamSegmentInfo[]"/>.</param>
        /// <param name="state">The state<see cref="StreamState"/>.</param>
        /// <param name="rawUrl">The rawUrl<see cref="string"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string GetVariantPlaylist(
            StreamRequest request,
            string name,
            SegmentedStreamSegmentInfo[] segments,
            StreamState state,
            string rawUrl)
        {
            // Writes the media playlist for the given segments. The URIs are relative,
            // "hls1/{name}/…", and each carries the play session id.
            var builder = new StringBuilder();

            var isLiveStream = state.IsSegmentedLiveStream;

            builder.AppendLine("#EXTM3U");

            // Only non-live playlists are marked VOD. A live playlist is left without a type and,
            // further down, without EXT-X-ENDLIST.
            if (!isLiveStream)
            {
                builder.AppendLine("#EXT-X-PLAYLIST-TYPE:VOD");
            }

            builder.AppendLine("#EXT-X-VERSION:" + GetHlsVersion(state));

            // The target duration is one second more than the configured segment length, giving
            // room for segments that run slightly long. For example, a segment length of 3 writes
            // 4.
            builder.AppendLine("#EXT-X-TARGETDURATION:" + (state.SegmentLength + 1).ToString(CultureInfo.InvariantCulture));
            // The media sequence starts at the first segment's sequence number, so the segments
            // array must not be empty; an empty array throws here.
            builder.AppendLine("#EXT-X-MEDIA-SEQUENCE:" + segments[0].SequenceNumber.ToString(CultureInfo.InvariantCulture));

            // A media source with a controller makes this an event playlist, which always gets an
            // EXT-X-START tag.
            var isEventPlaylist = state.MediaSource?.Controller is not null;

            var startTagWritten = false;

            if (state.StartTimeTicks != null)
            {
                // Convert.ToInt64 rounds the seconds to the nearest whole number. For example,
                // 12.6 seconds becomes 13.
                var showStartTime = Convert.ToInt64(TimeSpan.FromTicks(state.StartTimeTicks!.Value).TotalSeconds);

                // A start offset is written when it is positive. It is also written when it is
                // zero for an event playlist.
                if (showStartTime > 0 || isEventPlaylist)
                {
                    builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "#EXT-X-START:TIME-OFFSET={0}", showStartTime.ToString(CultureInfo.InvariantCulture)));
                    startTagWritten = true;
                }
            }

            // Event playlists without a written start time still get an explicit zero offset.
            if (!startTagWritten && isEventPlaylist)
            {
                builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "#EXT-X-START:TIME-OFFSET=0"));
            }

            var queryParams = new QueryParamCollection();
            queryParams.Add("PlaySessionId", request.PlaySessionId);

            var queryStringAppend = "?" + queryParams;

            var segmentContainer = state.SegmentContainer;

            // The init-segment map is written only for fMP4 output in an m4s or mp4 container. For
            // example, the name "main" gives the URI "hls1/main/init.mp4" followed by the query.
            if (state.EnableFMP4)
            {
                if (string.Equals(segmentContainer, "m4s", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(segmentContainer, "mp4", StringComparison.OrdinalIgnoreCase))
                {
                    builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "#EXT-X-MAP:URI=\"hls1/{0}/{1}{2}{3}\"", name, "init", ".mp4", queryStringAppend));
                }
            }

            foreach (var segment in segments)
            {
                // The wall-clock time uses the round-trip "o" format, an ISO 8601 timestamp. It is
                // written only for segments that have one.
                if (segment.WallClockStartTime.HasValue)
                {
                    builder.AppendLine("#EXT-X-PROGRAM-DATE-TIME:" + segment.WallClockStartTime.Value.ToString("o", CultureInfo.InvariantCulture));
                }

                // Durations are written with four decimals. For example, 3.2 seconds becomes
                // "3.2000".
                builder.AppendLine("#EXTINF:" + segment.Duration.TotalSeconds.ToString("0.0000", CultureInfo.InvariantCulture) + ", nodesc");
                builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "hls1/{0}/{1}{2}", name, segment.FileName, queryStringAppend));
            }

            if (!isLiveStream)
            {
                builder.AppendLine("#EXT-X-ENDLIST");
            }

            return builder.ToString();
        }

        /// <summary>
        /// Gets the subtitle playlist.
        /// </summary>
        /// <param name="request">The request<see cref="GetSubtitlePlaylist"/>.</param>
        /// <param name="mediaSource">The mediaSource<see cref="MediaBrowser.Model.Dto.MediaSourceInfo"/>.</param>
        /// <param name="rawUrl">The rawUrl<see cref="string"/>.</param>
        /// <param name="runtime">The runtime<see cref="long"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string GetSubtitlePlaylist(
            GetSubtitlePlaylist request,
            MediaBrowser.Model.Dto.MediaSourceInfo mediaSource,
            string rawUrl,
            long runtime)
        {
            // Writes a VOD subtitle playlist. It is either cut into fixed-length segments or is a
            // single entry that spans the whole runtime.
            var builder = new StringBuilder();

            builder.AppendLine("#EXTM3U");

            // With a segment length, the target duration is that length. Without one, the single
            // entry spans the whole runtime, so the target duration is the runtime rounded up. For
            // example, 90.2 seconds gives 91.
            if (request.SubtitleSegmentLength > 0)
            {
                builder.AppendLine("#EXT-X-TARGETDURATION:" + request.SubtitleSegmentLength.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                // A missing runtime counts as 0 ticks, giving a target duration of 0.
                var duration = mediaSource.RunTimeTicks.GetValueOrDefault();
                var totalSeconds = TimeSpan.FromTicks(duration).TotalSeconds;
                var roundedSeconds = Convert.ToInt64(Math.Ceiling(totalSeconds));
                builder.AppendLine("#EXT-X-TARGETDURATION:" + roundedSeconds.ToString(CultureInfo.InvariantCulture));
            }

            builder.AppendLine("#EXT-X-VERSION:3");
            builder.AppendLine("#EXT-X-MEDIA-SEQUENCE:0");
            builder.AppendLine("#EXT-X-PLAYLIST-TYPE:VOD");

            // The segment count comes from the runtime argument, not from the media source's
            // RunTimeTicks.
            if (request.SubtitleSegmentLength > 0)
            {
                long positionTicks = 0;
                long segmentLengthTicks = TimeSpan.FromSeconds(request.SubtitleSegmentLength).Ticks;

                var queryParams = new QueryParamCollection();
                queryParams.Add("PlaySessionId", request.PlaySessionId);
                queryParams.Add("VttTimestampMap", request.VttTimestampMap);
                if (request.FillEmptySubtitleSegments)
                {
                    // The fill flag is added only when it is true, written in lower case as
                    // "true".
                    queryParams.Add("FillEmptySubtitleSegments", request.FillEmptySubtitleSegments.ToString().ToLowerInvariant());
                }

                queryParams.Add("CurrentSubtitleStreamIndex", request.CurrentSubtitleStreamIndex.ToString(CultureInfo.InvariantCulture));

                var queryStringAppend = "?" + queryParams;

                var index = 0;

                // Segments are cut until the runtime is covered, and the last one is shortened to
                // what remains. For example, a 25-second runtime with 10-second segments gives the
                // entries 10, 10 and 5, numbered 0 to 2. A runtime of zero or less writes no
                // entries.
                while (positionTicks < runtime)
                {
                    var remaining = runtime - positionTicks;
                    var lengthTicks = Math.Min(remaining, segmentLengthTicks);

                    // Durations use the default double format. For example, 5 seconds is written
                    // as "5" and 2.5 seconds as "2.5".
                    builder.AppendLine("#EXTINF:" + TimeSpan.FromTicks(lengthTicks).TotalSeconds.ToString(CultureInfo.InvariantCulture) + ",");

                    // Segment URIs have the form hls1/subs/{index}.{format}, for example
                    // "hls1/subs/0.vtt".
                    builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "hls1/{0}/{1}{2}{3}", "subs", index.ToString(CultureInfo.InvariantCulture), GetFileExtensionFromSegmentFormat(request.ManifestSubtitles), queryStringAppend));

                    index++;
                    positionTicks += segmentLengthTicks;
                }
            }
            else
            {
                // Without segmenting, one entry covers the whole runtime, rounded up to whole
                // seconds. Its URI points to the full subtitle stream of the media source and asks
                // for a VTT time map.
                var ticks = mediaSource.RunTimeTicks.GetValueOrDefault();

                var totalSeconds = TimeSpan.FromTicks(ticks).TotalSeconds;
                var roundedSeconds = Convert.ToInt64(Math.Ceiling(totalSeconds));
                builder.AppendLine("#EXTINF:" + roundedSeconds.ToString(CultureInfo.InvariantCulture) + ",");
                builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}/Subtitles/{1}/Stream{2}?AddVttTimeMap=true&VttTimestampMap={3}", request.MediaSourceId, request.CurrentSubtitleStreamIndex.ToString(CultureInfo.InvariantCulture), GetFileExtensionFromSegmentFormat(request.ManifestSubtitles), request.VttTimestampMap));
            }

            builder.AppendLine("#EXT-X-ENDLIST");

            return builder.ToString();
        }

        /// <summary>
        /// Gets the variant subtitle playlist path.
        /// </summary>
        /// <param name="fileSystem">The fileSystem<see cref="IFileSystem"/>.</param>
        /// <param name="mainManifestPath">The mainManifestPath<see cref="string"/>.</param>
        /// <param name="subtitleStreamIndex">The subtitleStreamIndex<see cref="int"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string GetSubtitleVariantPlaylistPath(
            IFileSystem fileSystem,
            string mainManifestPath,
            int subtitleStreamIndex)
        {
            // Inserts "_s" plus the stream index before the extension of the main manifest. For
            // example, "/t/abc.m3u8" with index 3 becomes "/t/abc_s3.m3u8".
            return Path.Combine(fileSystem.GetDirectoryName(mainManifestPath), Path.GetFileNameWithoutExtension(mainManifestPath) + "_s" + subtitleStreamIndex) + Path.GetExtension(mainManifestPath);
        }

        /// <summary>
        /// Gets the hls version.
        /// </summary>
        /// <param name="state">The state<see cref="StreamState"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string GetHlsVersion(StreamState state)
        {
            // Both the master and media playlists use this value, so they always declare the same
            // version.
            if (state.EnableFMP4)
            {
                // fmp4's were first supported in hlsversion 7
                return "7";
            }

            return "3";
        }

        /// <summary>
        /// Gets the hls independent segments.
        /// </summary>
        /// <param name="state">The state<see cref="StreamState"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool GetHlsIndependentSegments(StreamState state)
        {
            // Returns false only for the m4s and mp4 containers. Any other value, including null,
            // returns true.
            var container = state.SegmentContainer;

            if (string.Equals(container, "m4s", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            if (string.Equals(container, "mp4", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the EXT-X-STREAM-INF line and then the URL line. The codec and attribute header
        /// comes from HlsHelper and describes the output the transcoder is set to produce, not the
        /// source.
        /// </summary>
        private static void AppendPlaylist(
            StringBuilder builder,
            StreamState state,
            string url,
            int bitrate,
            string subtitleGroup)
        {
            var codecs = string.Empty;
            var audioStreamInfo = state.AudioStreams.FirstOrDefault();

            var audioMediaStream = new MediaStream
            {
                Type = MediaStreamType.Audio,
                Codec = state.GetActualOutputAudioCodec(audioStreamInfo),
                Profile = state.GetActualOutputAudioProfile(audioStreamInfo)
            };

            // Video requests describe both a video and an audio stream. Audio-only requests
            // describe only the audio stream.
            if (state.IsVideoRequest)
            {
                var videoMediaStream = new MediaStream
                {
                    Type = MediaStreamType.Video,
                    Codec = state.ActualOutputVideoCodec,
                    Profile = state.TargetVideoProfile,
                    Level = state.TargetVideoLevel,
                    AverageFrameRate = state.TargetFramerate,
                    Width = state.OutputWidth,
                    Height = state.OutputHeight,
                    ExtendedVideoType = state.TargetExtendedVideoType.GetValueOrDefault(),
                    ExtendedVideoSubType = state.TargetExtendedVideoSubType.GetValueOrDefault(),
                    BitDepth = state.TargetVideoBitDepth,
                    IsInterlaced = state.IsTargetInterlaced ?? false,
                    CodecTag = state.TargetVideoCodecTag
                };

                codecs = HlsHelper.GetVariantHeader(videoMediaStream, audioMediaStream, bitrate);
            }
            else
            {
                codecs = HlsHelper.GetVariantHeader(audioMediaStream, bitrate);
            }

            // When a subtitle group is set, it is linked to the variant line. The name must equal
            // the GROUP-ID used in AddSubtitles.
            if (!string.IsNullOrWhiteSpace(subtitleGroup))
            {
                codecs += string.Format(CultureInfo.InvariantCulture, ",SUBTITLES=\"{0}\"", subtitleGroup);
            }

            builder.AppendLine(codecs);
            builder.AppendLine(url);
        }

        /// <summary>
        /// Writes one EXT-X-MEDIA line per HLS-delivered subtitle. Each line points to a subtitle
        /// playlist URL that reuses the master query and adds the stream index.
        /// </summary>
        private static void AddSubtitles(
            StreamState state,
            ILocalizationManager localizationManager,
            List<OutputStreamInfo> subtitles,
            StringBuilder builder,
            string queryString,
            bool isLiveStream)
        {
            // The default rendition is the first HLS-delivered subtitle flagged as default. If
            // there is none, every line gets DEFAULT=NO.
            var selectedIndex = state.SubtitleStreams.FirstOrDefault(i => i.SubtitleDeliveryMethod == SubtitleDeliveryMethod.Hls && i.IsDefault)?.Index;

            var names = new List<string>();
            foreach (var stream in subtitles)
            {
                var subtitle = stream.OriginalStream;
                var name = subtitle!.DisplayTitle;

                // Display names must be unique within the group, so a repeated name, compared
                // without case, gets the stream index appended. For example, two "English" streams
                // with indexes 3 and 5 become "English" and "English 5".
                if (names.Contains(name, StringComparer.OrdinalIgnoreCase))
                {
                    name += " " + subtitle.Index.ToString(CultureInfo.InvariantCulture);
                }

                names.Add(name);
                var isDefault = selectedIndex.HasValue && selectedIndex.Value == subtitle.Index;
                // This value fills the AUTOSELECT attribute ({5}) and uses the same default-stream
                // match as DEFAULT. The FORCED attribute comes from the stream's own IsForced
                // flag.
                var isForced = selectedIndex.HasValue && selectedIndex.Value == subtitle.Index;
                var isForcedString = subtitle.IsForced ? "YES" : "NO";

                var url = queryString;
                url += "&CurrentSubtitleStreamIndex=" + subtitle.Index.ToString(CultureInfo.InvariantCulture);

                // Only embedded subtitles get a segment length, so their subtitle playlist request
                // asks for segments of the video's segment length. External ones are requested
                // without it.
                if (!subtitle.IsExternal)
                {
                    url += "&SubtitleSegmentLength=" + state.SegmentLength.ToString(CultureInfo.InvariantCulture);
                }

                // A "ts" container uses the request's default VTT timestamp map. Every other
                // container uses 0.
                if (string.Equals(state.SegmentContainer, "ts", StringComparison.OrdinalIgnoreCase))
                {
                    url += "&VttTimestampMap=" + StreamRequest.DefaultVttTimestampMap;
                }
                else
                {
                    url += "&VttTimestampMap=0";
                }

                var urlAsString = isLiveStream ? "live_subtitles.m3u8" : "subtitles.m3u8";
                urlAsString += url;
                // The language falls back first to the stream's own language tag and then to
                // "Unknown".
                var langVariant = localizationManager.FindLanguageInfo(subtitle);
                CultureInfo culture = CultureInfo.InvariantCulture;
                // The placeholders are not in order: {3} is the URI, {4} the language and {5}
                // AUTOSELECT.
                string urlString = "#EXT-X-MEDIA:TYPE=SUBTITLES,GROUP-ID=\"subs\",NAME=\"{0}\",DEFAULT={1},FORCED={2},AUTOSELECT={5},URI=\"{3}\",LANGUAGE=\"{4}\"";
                var format = string.Format(
                    culture,
                    urlString,
                    name,
                    isDefault ? "YES" : "NO",
                    isForcedString,
                    urlAsString,
                    langVariant?.TwoLetterISOLanguageName ?? subtitle.Language ?? "Unknown",
                    isForced ? "YES" : "NO");

                builder.AppendLine(format);
            }
        }

        /// <summary>
        /// Gets the file extension from segment foramt.
        /// </summary>
        /// <param name="format">The format<see cref="string"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string GetFileExtensionFromSegmentFormat(string format)
        {
            // The format is used as the extension as given. For example, "vtt" gives ".vtt", and
            // null gives just ".".
            return "." + format;
        }
    }
}
