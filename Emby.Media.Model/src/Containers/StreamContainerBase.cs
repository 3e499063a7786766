/*
 * Holds an ordered list of media streams together with protocol, URL and container format, and
 * exposes typed views over that list. The list is copied once at construction and is private, so
 * no shown code changes it afterwards. Streams and each per-type getter build a fresh read-only
 * list on every access, which means callers cannot alter the container and repeated reads allocate
 * each time. The numbered accessors filter by stream type, then pick by position, returning null
 * when too few streams of that type exist. ToString prints the header fields followed by one line
 * per stream.
 */
using System.Collections.Generic;
using System.Linq;
using Emby.Media.Model.Streams;

namespace Emby.Media.Model.Containers
{
    public abstract class StreamContainerBase
    {
        readonly List<StreamBase> streams;

        protected StreamContainerBase(IEnumerable<StreamBase> streams)
        {
            // Enumerable.ToList throws on a null sequence, so callers must pass a collection, even
            // an empty one.
            this.streams = streams.ToList(); // make my own copy, streams should not be changed outside
        }
        
        protected StreamContainerBase()
        {
            streams = new List<StreamBase>();
        }
        
        public string Protocol { get; set; }
        public string Url { get; set; }
        public string ContainerFormat { get; set; }
        public IReadOnlyList<StreamBase> Streams => streams.ToList().AsReadOnly();

        public IReadOnlyList<VideoStream> VideoStreams => streams.OfType<VideoStream>().ToList().AsReadOnly();
        public IReadOnlyList<AudioStream> AudioStreams => streams.OfType<AudioStream>().ToList().AsReadOnly();
        public IReadOnlyList<SubtitleStream> SubtitleStreams => streams.OfType<SubtitleStream>().ToList().AsReadOnly();

        public VideoStream VideoStream0 => VideoStreams is var videoStreams && videoStreams.Count > 0 ? videoStreams[0] : null;
        public AudioStream AudioStream0 => AudioStreams is var audioStreams && audioStreams.Count > 0 ? audioStreams[0] : null;
        /// <summary>
        /// Position is among audio streams only: with streams [video, audio, audio], AudioStream1
        /// is the third stream, whatever its Index says.
        /// </summary>
        public AudioStream AudioStream1 => AudioStreams is var audioStreams && audioStreams.Count > 1 ? audioStreams[1] : null;
        public SubtitleStream SubtitleStream0 => SubtitleStreams is var subtitleStreams && subtitleStreams.Count > 0 ? subtitleStreams[0] : null;
        public SubtitleStream SubtitleStream1 => SubtitleStreams is var subtitleStreams && subtitleStreams.Count > 1 ? subtitleStreams[1] : null;

        public override string ToString()
        {
            var streamStrings = streams
                .Select(FormatStream)
                .ToList();

            streamStrings.Insert(0, "  Streams:");
            var streamString = string.Join(System.Environment.NewLine, streamStrings);
            // The header is ended with a literal \n, while the stream lines are joined with
            // Environment.NewLine.
            return $"Protocol: {Protocol}, Url: {Url}, ContainerFormat: {ContainerFormat}\n{streamString}";
        }

        private static string FormatStream(StreamBase stream)
        {
            return $"    #{stream.Index}: {stream.StreamType} - {stream.CodecName}";
        }
    }
}
