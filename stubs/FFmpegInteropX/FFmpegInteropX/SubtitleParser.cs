// Stand-in for FFmpegInteropX: the parser of an external subtitle file (the stand-in parses none).
using System;
using System.Threading.Tasks;
using Windows.Media.Core;
using Windows.Storage.Streams;

namespace FFmpegInteropX
{
    public sealed class SubtitleParser
    {
        public SubtitleStreamInfo SubtitleTrack { get; private set; }

        public static Task<SubtitleParser> ReadSubtitleAsync(IRandomAccessStream stream, string streamName, MediaSourceConfig config,
            VideoStreamDescriptor videoDescriptor, ulong windowId, bool useHdr)
        {
            throw new NotSupportedException("The stand-in parses no subtitles.");
        }
    }
}
