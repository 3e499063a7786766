using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MediaBrowser.Controller.IO;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.MediaInfo;

namespace Emby.LiveTV.TunerHosts
{
    /// <summary>
    /// Parses already-split playlist lines. Relative URIs are resolved against the playlist's own
    /// URL and protocol through _iOManager.
    /// </summary>
    internal sealed class HlsParser
    {
        private readonly IIOManager _iOManager;
        private readonly IFileSystem _fileSystem;

        public HlsParser(IIOManager iOManager, IFileSystem fileSystem)
        {
            _iOManager = iOManager;
            _fileSystem = fileSystem;
        }

        public HlsMasterPlaylistInfo ParseMasterPlaylist(
            string masterPlaylistUrl,
            MediaProtocol masterPlaylistProtocol,
            List<string> lines)
        {
            var result = new HlsMasterPlaylistInfo();

            for (var i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();

                // This prefix also matches longer tag names such as #EXT-X-MEDIA-SEQUENCE. Those
                // lines carry no TYPE attribute, so ParseMediaRendition drops them.
                if (line.StartsWith("#EXT-X-MEDIA", StringComparison.OrdinalIgnoreCase))
                {
                    ParseMediaRendition(result, line);
                }
                else if (line.StartsWith("#EXT-X-SESSION-KEY:", StringComparison.OrdinalIgnoreCase))
                {
                    result.HasEncryption = true;
                }
                else if (line.StartsWith("#EXT-X-STREAM-INF:", StringComparison.OrdinalIgnoreCase))
                {
                    var variant = ParseVariantInfoFromManifest(line);
                    if (variant is not null)
                    {
                        // The URI line after #EXT-X-STREAM-INF is consumed here so the loop never
                        // reads it as a tag. If that line is missing or blank, the variant is
                        // still added with a null Url.
                        i++;

                        var nextLine = lines.ElementAtOrDefault(i);
                        if (!string.IsNullOrEmpty(nextLine))
                        {
                            variant.Url = ConvertRelativePathToFulPathIfNeeded(
                                nextLine.Trim(),
                                masterPlaylistUrl,
                                masterPlaylistProtocol);
                        }

                        result.Variants.Add(variant);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Only TYPE=AUDIO adds an entry, and no attributes are copied into it. Other types, and
        /// lines without TYPE, are ignored.
        /// </summary>
        private static void ParseMediaRendition(HlsMasterPlaylistInfo masterPlaylistInfo, string line)
        {
            var keyValues = ParseAttributes(line);
            if (!keyValues.TryGetValue("TYPE", out var mediaType))
            {
                return;
            }

            if (string.Equals(mediaType, "audio", StringComparison.OrdinalIgnoreCase))
            {
                masterPlaylistInfo.AudioRenditions.Add(new HlsAudioRenditionInfo());
            }
        }

        private string ConvertRelativePathToFulPathIfNeeded(
            string url,
            string parentPlaylistUrl,
            MediaProtocol parentPlaylistProtocol)
        {
            return _iOManager.MakeAbsolute(url, parentPlaylistUrl, parentPlaylistProtocol);
        }

        /// <summary>
        /// Every attribute is optional. A missing or unparsable value leaves its property null.
        /// "640x360" gives Width 640 and Height 360. "640" or "640x360x2" leave both null, and each
        /// half is parsed on its own.
        /// </summary>
        private static HlsVariant ParseVariantInfoFromManifest(string line)
        {
            var variant = new HlsVariant();
            var keyValues = ParseAttributes(line);

            if (keyValues.TryGetValue("BANDWIDTH", out var bandwidth)
                && long.TryParse(bandwidth, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value))
            {
                variant.Bandwidth = value;
            }

            if (keyValues.TryGetValue("AVERAGE-BANDWIDTH", out var averageBandwidth)
                && long.TryParse(averageBandwidth, NumberStyles.Integer, CultureInfo.InvariantCulture, out var avgValue))
            {
                variant.AverageBandwidth = avgValue;
            }

            if (keyValues.TryGetValue("RESOLUTION", out var resolution))
            {
                var resolutionParts = resolution.Split(['x', 'X'], StringSplitOptions.RemoveEmptyEntries);
                if (resolutionParts.Length == 2)
                {
                    if (int.TryParse(
                        resolutionParts[0],
                        NumberStyles.Integer,
                        CultureInfo.InvariantCulture,
                        out var width))
                    {
                        variant.Width = width;
                    }

                    if (int.TryParse(
                        resolutionParts[1],
                        NumberStyles.Integer,
                        CultureInfo.InvariantCulture,
                        out var height))
                    {
                        variant.Height = height;
                    }
                }
            }

            return variant;
        }

        /// <summary>
        /// Takes the text after the first colon, splits it on commas, then splits each part at its
        /// first '='. For example, BANDWIDTH=1280000,URI="k?a=b" gives BANDWIDTH -&gt; 1280000 and
        /// URI -&gt; k?a=b. Keys are case-insensitive and are not trimmed. A later duplicate key
        /// overwrites an earlier one. Parts with an empty key, an empty value or no '=' are
        /// dropped.
        /// </summary>
        private static Dictionary<string, string> ParseAttributes(string line)
        {
            var colonIndex = line.IndexOf(':');
            if (colonIndex != -1)
            {
                // Without a colon, the whole line, tag name included, is parsed as attributes.
                line = line[(colonIndex + 1)..];
            }

            var parts = line.Split([','], StringSplitOptions.RemoveEmptyEntries);

            var keyValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            foreach (var part in parts)
            {
                var keyValue = part.Split(['='], 2, StringSplitOptions.RemoveEmptyEntries);
                if (keyValue.Length == 2)
                {
                    var key = keyValue[0];
                    // Strips surrounding spaces and double quotes, so quoted and unquoted values
                    // compare the same.
                    var value = keyValue[1].Trim([' ', '"']);

                    keyValues[key] = value;
                }
            }

            return keyValues;
        }

        /// <summary>
        /// Segment numbers start at 0, or at #EXT-X-MEDIA-SEQUENCE, and rise by one per added
        /// segment. With MEDIA-SEQUENCE:100 followed by three segments, they are numbered 100, 101
        /// and 102.
        /// </summary>
        public HlsVariantInfo ParseVariantPlaylist(
            string playlistUrl,
            MediaProtocol playlistProtocol,
            List<string> lines)
        {
            var playlistInfo = new HlsVariantInfo();

            HlsEncryptionInfo? encryptionInfo = null;
            long currentSequence = 0;
            // A discontinuity marks only the next segment actually added, then it is cleared.
            bool pendingDiscontinuity = false;
            bool awaitingSegmentUri = false;

            for (var i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();

                if (line.StartsWith("#EXTINF:", StringComparison.OrdinalIgnoreCase))
                {
                    // The URI is the next line that is not a tag, so tags between #EXTINF and
                    // the URI are still handled by the branches below.
                    awaitingSegmentUri = true;
                }
                else if (awaitingSegmentUri && !line.StartsWith("#", StringComparison.Ordinal))
                {
                    // The URI line is consumed. If it is blank or missing, no segment is added,
                    // the sequence number does not advance, and any pending discontinuity carries
                    // over to the next segment.
                    awaitingSegmentUri = false;
                    if (!string.IsNullOrEmpty(line))
                    {
                        var segment = new HlsSegmentInfo
                        {
                            Url = ConvertRelativePathToFulPathIfNeeded(
                                line,
                                playlistUrl,
                                playlistProtocol),
                            EncryptionInfo = encryptionInfo,
                            SequenceNumber = currentSequence++,
                            IsDiscontinuity = pendingDiscontinuity
                        };
                        pendingDiscontinuity = false;
                        playlistInfo.Segments.Add(segment);
                    }
                }
                else if (line.StartsWith("#EXT-X-MEDIA-SEQUENCE:", StringComparison.OrdinalIgnoreCase))
                {
                    var colonIndex = line.IndexOf(':');
                    if (colonIndex != -1
                        && long.TryParse(
                        line[(colonIndex + 1)..],
                        NumberStyles.Integer,
                        CultureInfo.InvariantCulture,
                        out var sequence))
                    {
                        playlistInfo.MediaSequence = sequence;
                        // Only segments after this tag are renumbered. Segments already added keep
                        // their numbers.
                        currentSequence = sequence;
                        playlistInfo.HasMediaSequence = true;
                    }
                }
                else if (line.StartsWith("#EXT-X-TARGETDURATION:", StringComparison.OrdinalIgnoreCase))
                {
                    var colonIndex = line.IndexOf(':');
                    // AllowDecimalPoint rejects signs and surrounding whitespace. Zero or negative
                    // values are ignored, which leaves TargetDuration at TimeSpan.Zero. "6.5"
                    // becomes 6.5 seconds.
                    if (colonIndex != -1 && double.TryParse(
                        line[(colonIndex + 1)..],
                        NumberStyles.AllowDecimalPoint,
                        CultureInfo.InvariantCulture,
                        out var seconds)
                        && seconds > 0)
                    {
                        playlistInfo.TargetDuration = TimeSpan.FromSeconds(seconds);
                    }
                }
                else if (line.StartsWith("#EXT-X-PLAYLIST-TYPE:", StringComparison.OrdinalIgnoreCase))
                {
                    var colonIndex = line.IndexOf(':');
                    if (colonIndex != -1)
                    {
                        line = line[(colonIndex + 1)..];
                    }

                    // Only "VOD" changes StreamType. Any other value leaves it unchanged.
                    if (string.Equals(line, "vod", StringComparison.OrdinalIgnoreCase))
                    {
                        playlistInfo.StreamType = HlsStreamType.VOD;
                    }
                }
                else if (line.StartsWith("#EXT-X-KEY:", StringComparison.OrdinalIgnoreCase))
                {
                    encryptionInfo = ParseEncryptionLine(line);
                    // OR-ing keeps the flag set once any key was seen, even if a later METHOD=NONE
                    // clears encryptionInfo.
                    playlistInfo.HasEncryption |= encryptionInfo is not null;
                }
                else if (line.StartsWith("#EXT-X-ENDLIST", StringComparison.OrdinalIgnoreCase))
                {
                    playlistInfo.ContainsEndList = true;
                }
                else if (string.Equals(line, "#EXT-X-DISCONTINUITY", StringComparison.OrdinalIgnoreCase))
                {
                    pendingDiscontinuity = true;
                }
                // Detect unsupported / advanced tags that this parser does not handle
                else if (line.StartsWith("#EXT-X-BYTERANGE:", StringComparison.OrdinalIgnoreCase)
                    || line.StartsWith("#EXT-X-MAP:", StringComparison.OrdinalIgnoreCase)
                    || line.StartsWith("#EXT-X-I-FRAMES-ONLY", StringComparison.OrdinalIgnoreCase)
                    || line.StartsWith("#EXT-X-PART:", StringComparison.OrdinalIgnoreCase)
                    || line.StartsWith("#EXT-X-PRELOAD-HINT:", StringComparison.OrdinalIgnoreCase)
                    || line.StartsWith("#EXT-X-GAP", StringComparison.OrdinalIgnoreCase))
                {
                    // Only flagged. These tags otherwise have no effect on the segments produced.
                    playlistInfo.HasUnsupportedFeatures = true;
                }
            }

            return playlistInfo;
        }

        /// <summary>
        /// Returns null only for METHOD=NONE. A key line without METHOD still yields an entry, with
        /// a null Method, and so counts as encrypted.
        /// </summary>
        private static HlsEncryptionInfo ParseEncryptionLine(string line)
        {
            var keyValues = ParseAttributes(line);

            if (keyValues.TryGetValue("METHOD", out var method)
                && string.Equals(method, "NONE", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            keyValues.TryGetValue("URI", out var keyUri);

            return new HlsEncryptionInfo
            {
                Method = method,
                KeyUri = keyUri
            };
        }
    }

    /// <summary>
    /// Every property stays null when its attribute is absent or unparsable.
    /// </summary>
    public class HlsVariant
    {
        public string Url { get; set; }

        public long? Bandwidth { get; set; }

        public long? Width { get; set; }

        public long? Height { get; set; }

        public long? AverageBandwidth { get; set; }
    }

    /// <summary>
    /// Represents the parsed result of an HLS variant (media) playlist.
    /// </summary>
    public class HlsVariantInfo
    {
        /// <summary>
        /// Gets or sets a value indicating whether this is a live or VOD stream.
        /// </summary>
        public HlsStreamType StreamType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the playlist ends with <c>#EXT-X-ENDLIST</c>,
        /// meaning no more segments will be appended.
        /// </summary>
        public bool ContainsEndList { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether any segment uses encryption.
        /// </summary>
        public bool HasEncryption { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the playlist contained <c>#EXT-X-MEDIA-SEQUENCE</c>.
        /// </summary>
        public bool HasMediaSequence { get; set; }

        /// <summary>
        /// Gets or sets the media sequence number. Only meaningful when <see cref="HasMediaSequence"/> is true.
        /// </summary>
        public long MediaSequence { get; set; }

        /// <summary>
        /// Gets or sets the target segment duration from <c>#EXT-X-TARGETDURATION</c>.
        /// </summary>
        public TimeSpan TargetDuration { get; set; }

        /// <summary>
        /// Gets the list of segments as a flat list.
        /// </summary>
        public List<HlsSegmentInfo> Segments { get; set; } = new();

        /// <summary>
        /// Gets or sets a value indicating whether the playlist contains unsupported HLS tags
        /// (e.g. #EXT-X-BYTERANGE, #EXT-X-MAP, #EXT-X-I-FRAMES-ONLY, #EXT-X-PART, #EXT-X-PRELOAD-HINT, #EXT-X-GAP).
        /// </summary>
        public bool HasUnsupportedFeatures { get; set; }
    }

    /// <summary>
    /// Represents a single segment in an HLS variant playlist.
    /// </summary>
    public class HlsSegmentInfo
    {
        /// <summary>
        /// Gets or sets the segment URL (resolved to absolute).
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets encryption info for this segment. Null if no encryption.
        /// </summary>
        public HlsEncryptionInfo EncryptionInfo { get; set; }

        /// <summary>
        /// Gets or sets the sequence number, computed from #EXT-X-MEDIA-SEQUENCE.
        /// </summary>
        public long SequenceNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this segment is preceded by #EXT-X-DISCONTINUITY,
        /// signalling a codec or encoding boundary.
        /// </summary>
        public bool IsDiscontinuity { get; set; }

        // Convenient property forwarding to EncryptionInfo
        public bool HasEncryption => EncryptionInfo is not null;
    }

    public class HlsEncryptionInfo
    {
        /// <summary>
        /// Gets or sets the key URI.
        /// </summary>
        public string KeyUri { get; set; }

        /// <summary>
        /// Gets or sets the encryption method (e.g. "AES-128").
        /// </summary>
        public string Method { get; set; }
    }

    public class HlsMasterPlaylistInfo
    {
        /// <summary>
        /// Gets or sets a value indicating whether the playlist declares a session key.
        /// </summary>
        public bool HasEncryption { get; set; }

        /// <summary>
        /// Gets alternate audio renditions.
        /// </summary>
        public List<HlsAudioRenditionInfo> AudioRenditions { get; set; } = new();

        /// <summary>
        /// Gets the list of variants.
        /// </summary>
        public List<HlsVariant> Variants { get; set; } = new();
    }

    public class HlsAudioRenditionInfo
    {
    }
}
