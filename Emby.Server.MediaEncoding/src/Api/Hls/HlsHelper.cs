/*
 * Builds the #EXT-X-STREAM-INF attribute line for a variant, from its video and audio MediaStream
 * or from audio alone. Each stream's codec is mapped to a codec string by one of two private
 * switches. Codecs that these switches do not know are left out, and when neither stream maps,
 * CODECS is left out entirely. Attributes are joined with commas in a fixed order: bandwidth,
 * codecs, resolution, frame rate.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using MediaBrowser.Model.Entities;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    /// <summary>
    /// The #EXT-X-STREAM-INF line of a master playlist: bandwidth, the streams' codecs as RFC 6381
    /// names (e.g. "avc1.640028,mp4a.40.2"), resolution and frame rate.
    /// </summary>
    public static class HlsHelper
    {
        /// <summary>
        /// videoStream must not be null, since its Width is read directly. audioStream may be null;
        /// it then adds no codec.
        /// </summary>
        public static string GetVariantHeader(MediaStream videoStream, MediaStream audioStream, int bitrate)
        {
            var builder = new List<string> { "BANDWIDTH=" + bitrate.ToString(CultureInfo.InvariantCulture) };
            var codecs = new List<string>();
            AddCodec(codecs, GetVideoCodecString(videoStream));
            AddCodec(codecs, GetAudioCodecString(audioStream));
            if (codecs.Count > 0)
            {
                builder.Add("CODECS=\"" + string.Join(",", codecs) + "\"");
            }

            // RESOLUTION is written only when both dimensions are known and positive.
            if (videoStream.Width > 0 && videoStream.Height > 0)
            {
                builder.Add(string.Format(CultureInfo.InvariantCulture, "RESOLUTION={0}x{1}", videoStream.Width, videoStream.Height));
            }

            // A null AverageFrameRate fails this comparison. A value such as 23.976023 is written
            // as "23.976".
            if (videoStream.AverageFrameRate > 0)
            {
                builder.Add("FRAME-RATE=" + videoStream.AverageFrameRate.Value.ToString("0.000", CultureInfo.InvariantCulture));
            }

            // A full example line is
            // #EXT-X-STREAM-INF:BANDWIDTH=5000000,CODECS="avc1.640028,mp4a.40.2",RESOLUTION=1920x1080,FRAME-RATE=23.976.
            return "#EXT-X-STREAM-INF:" + string.Join(",", builder);
        }

        /// <summary>
        /// The audio-only form has BANDWIDTH and at most a CODECS attribute.
        /// </summary>
        public static string GetVariantHeader(MediaStream audioStream, int bitrate)
        {
            var header = "#EXT-X-STREAM-INF:BANDWIDTH=" + bitrate.ToString(CultureInfo.InvariantCulture);
            var codec = GetAudioCodecString(audioStream);
            return string.IsNullOrEmpty(codec) ? header : header + ",CODECS=\"" + codec + "\"";
        }

        private static void AddCodec(List<string> codecs, string codec)
        {
            if (!string.IsNullOrEmpty(codec))
            {
                codecs.Add(codec);
            }
        }

        /// <summary>
        /// H.264: avc1 with profile, constraint flags and level (ffprobe's level, e.g. 40 for 4.0);
        /// HEVC: hvc1 with profile and level (ffprobe's level is 30 times the level number).
        /// </summary>
        private static string GetVideoCodecString(MediaStream stream)
        {
            var codec = stream?.Codec?.ToLowerInvariant();
            var profile = stream?.Profile?.ToLowerInvariant() ?? string.Empty;
            // The level is rounded to an integer, and a missing level becomes 0, which triggers
            // the per-codec defaults below.
            var level = (int)Math.Round(stream?.Level ?? 0);
            switch (codec)
            {
                case "h264":
                    // "high" is checked before "main", so "High 10" gives 6400. Any other profile,
                    // including an empty one, gives 42e0.
                    var profileIdc = profile.Contains("high", StringComparison.Ordinal) ? "6400" : profile.Contains("main", StringComparison.Ordinal) ? "4d40" : "42e0";
                    // The level is written as two hex digits: 40 gives "28" and 51 gives "33".
                    // Level 0 falls back to 40, giving for example avc1.640028.
                    return "avc1." + profileIdc + (level > 0 ? level : 40).ToString("x2", CultureInfo.InvariantCulture);
                case "hevc":
                case "h265":
                    var hevcProfile = profile.Contains("10", StringComparison.Ordinal) ? "2" : "1";
                    // Any profile containing "10", such as "main 10", gives profile 2. The level
                    // is written in decimal with a default of 120, for example hvc1.2.4.L150.B0.
                    return string.Format(CultureInfo.InvariantCulture, "hvc1.{0}.4.L{1}.B0", hevcProfile, level > 0 ? level : 120);
                case "av1":
                    // Reaching this case means the stream is non-null. A bit depth of 10 gives
                    // av01.0.08M.10, and a missing one gives 08.
                    return string.Format(CultureInfo.InvariantCulture, "av01.0.08M.{0:00}", stream.BitDepth ?? 8);
                case "vp9":
                    return string.Format(CultureInfo.InvariantCulture, "vp09.00.10.{0:00}", stream.BitDepth ?? 8);
                case "vp8":
                    return "vp8";
                default:
                    return null;
            }
        }

        /// <summary>
        /// AAC LC is mp4a.40.2 (HE-AAC mp4a.40.5), MP3 mp4a.40.34, AC-3 ac-3, E-AC-3 ec-3.
        /// </summary>
        private static string GetAudioCodecString(MediaStream stream)
        {
            switch (stream?.Codec?.ToLowerInvariant())
            {
                case "aac":
                    // The match ignores case, so any profile containing "he" selects mp4a.40.5.
                    return stream.Profile?.Contains("he", StringComparison.OrdinalIgnoreCase) == true ? "mp4a.40.5" : "mp4a.40.2";
                case "mp3":
                    return "mp4a.40.34";
                case "ac3":
                    return "ac-3";
                case "eac3":
                    return "ec-3";
                case "opus":
                    return "opus";
                case "flac":
                    return "fLaC";
                default:
                    return null;
            }
        }
    }
}
