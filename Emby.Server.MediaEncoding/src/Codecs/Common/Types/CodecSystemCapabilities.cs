/*
 * Carries the ffmpeg capabilities given at construction as a read-only value behind the
 * ICodecSystemCapabilities interface.
 */
using MediaBrowser.Controller.Codecs;

namespace Emby.Server.MediaEncoding.Codecs.Common.Types
{
    public class CodecSystemCapabilities : ICodecSystemCapabilities
    {
        public CodecSystemCapabilities(FfmpegCapabilities ffmpegCapabilities) => FfmpegCapabilities = ffmpegCapabilities;

        public FfmpegCapabilities FfmpegCapabilities
        {
            get;
        }
    }
}
