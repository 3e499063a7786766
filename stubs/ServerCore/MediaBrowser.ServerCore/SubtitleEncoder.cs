// Stand-in for the server core: the subtitle encoder's character set detection for local subtitle files, and subtitle
// conversion through ffmpeg.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.MediaInfo;

namespace MediaBrowser.ServerCore
{
    public class SubtitleEncoder : ISubtitleEncoder
    {
        /// <summary>
        /// Runs ffmpeg with the arguments, each line of its output going to the writer; true when ffmpeg ended well. The
        /// start hands it the transcoding part's subtitle conversion runner.
        /// </summary>
        public Func<string, StreamWriter, CancellationToken, Task<bool>> ConversionRunner { get; set; }

        /// <summary>A subtitle stream of a media file as text in the format: srt, vtt, ass or ssa.</summary>
        public async Task<string> ConvertSubtitles(string path, int streamIndex, string format, CancellationToken cancellationToken)
        {
            var muxer = (format ?? string.Empty).ToLowerInvariant() switch
            {
                "vtt" => "webvtt",
                "srt" => "srt",
                "ass" or "ssa" => "ass",
                _ => throw new ArgumentException("Subtitles can't be converted to " + format),
            };
            var arguments = string.Format(CultureInfo.InvariantCulture, "-v error -i \"{0}\" -map 0:{1} -f {2} -", path.Replace("\"", "\\\"", StringComparison.Ordinal), streamIndex, muxer);
            using var output = new MemoryStream();
            using (var writer = new StreamWriter(output, new UTF8Encoding(false), 4096, true))
            {
                if (!await ConversionRunner(arguments, writer, cancellationToken).ConfigureAwait(false))
                {
                    throw new InvalidOperationException("ffmpeg could not convert subtitle stream " + streamIndex + " of " + path + " to " + format);
                }
            }

            return Encoding.UTF8.GetString(output.ToArray());
        }

        public Task<string> GetSubtitleFileCharacterSet(string path, CultureDto language, MediaProtocol protocol, IDictionary<string, string> requestHeaders, CancellationToken cancellationToken)
        {
            return GetSubtitleFileCharacterSet(path.AsMemory(), (language?.ThreeLetterISOLanguageName ?? string.Empty).AsMemory(), protocol, requestHeaders, cancellationToken);
        }

        /// <summary>
        /// By the byte order mark, else UTF-8 when the bytes are valid UTF-8, else windows-1252.
        /// Only local files are read; for other protocols null (ffmpeg's default) is returned.
        /// </summary>
        public async Task<string> GetSubtitleFileCharacterSet(ReadOnlyMemory<char> path, ReadOnlyMemory<char> language, MediaProtocol protocol, IDictionary<string, string> requestHeaders, CancellationToken cancellationToken)
        {
            if (protocol != MediaProtocol.File || !File.Exists(path.ToString()))
            {
                return null;
            }

            var bytes = await File.ReadAllBytesAsync(path.ToString(), cancellationToken).ConfigureAwait(false);
            if (bytes.Length >= 2 && bytes[0] == 0xFF && bytes[1] == 0xFE)
            {
                return "UTF-16LE";
            }

            if (bytes.Length >= 2 && bytes[0] == 0xFE && bytes[1] == 0xFF)
            {
                return "UTF-16BE";
            }

            try
            {
                new UTF8Encoding(false, true).GetString(bytes);
                return "UTF-8";
            }
            catch (DecoderFallbackException)
            {
                return "windows-1252";
            }
        }
    }
}
