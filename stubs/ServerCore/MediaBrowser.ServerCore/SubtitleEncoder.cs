// Stand-in for the server core: the subtitle encoder's character set detection for local subtitle files.
using System;
using System.Collections.Generic;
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
