/*
 * Builds one input of a command from a media container: it copies the container's url and wraps
 * each video, audio and subtitle stream in a typed input stream that knows its own ffmpeg label.
 * FfmpegCommand.AddInput passes the input's position as its index, and BuildArguments later writes
 * the options, protocol, demuxer and per-stream decoders held here before the input's -i.
 */
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Media.Model.Containers;
using Emby.Media.Model.Streams;

namespace Emby.Ffmpeg.Model.Input
{
    /// <summary>
    /// One -i input of a command with its streams, taken from the container it was added with.
    /// </summary>
    public class InputFile
    {
        private readonly List<InputStreamBase> streams = new List<InputStreamBase>();

        public InputFile(int index, StreamContainerBase container)
        {
            Index = index;
            Container = container;
            Url = container?.Url;
            // A null container gives no streams and a null url, which BuildArguments passes to
            // Escape as an empty string.
            var all = container?.Streams ?? (IReadOnlyList<StreamBase>)new StreamBase[0];
            for (var i = 0; i < all.Count; i++)
            {
                // Streams of any other kind are skipped yet still advance i, so for [video, data,
                // audio, audio] in input 0 the labels are 0:v:0, 0:a:0 and 0:a:1, with input
                // indices 0, 2 and 3.
                switch (all[i])
                {
                    case VideoStream _:
                        // The type index counts the streams of this kind already added.
                        streams.Add(new InputStreamVideo(this, all[i], i, streams.OfType<InputStreamVideo>().Count()));
                        break;
                    case AudioStream _:
                        streams.Add(new InputStreamAudio(this, all[i], i, streams.OfType<InputStreamAudio>().Count()));
                        break;
                    case SubtitleStream _:
                        streams.Add(new InputStreamSubtitle(this, all[i], i, streams.OfType<InputStreamSubtitle>().Count()));
                        break;
                }
            }
        }

        /// <summary>
        /// The position of this input in the command (the 0 of "0:v:0").
        /// </summary>
        public int Index { get; }

        public StreamContainerBase Container { get; }

        public string Url { get; set; }

        public OptionsInput Options { get; } = new OptionsInput();

        public InputProtocolBase InputProtocol { get; set; }

        public DemuxerBase Demuxer { get; set; }

        public IReadOnlyList<InputStreamBase> Streams => streams.AsReadOnly();

        public IReadOnlyList<InputStreamVideo> VideoStreams => streams.OfType<InputStreamVideo>().ToList().AsReadOnly();

        public IReadOnlyList<InputStreamAudio> AudioStreams => streams.OfType<InputStreamAudio>().ToList().AsReadOnly();

        public IReadOnlyList<InputStreamSubtitle> SubtitleStreams => streams.OfType<InputStreamSubtitle>().ToList().AsReadOnly();

        public InputStreamVideo Video0 => VideoStreams.FirstOrDefault();

        public InputStreamAudio Audio0 => AudioStreams.FirstOrDefault();

        public InputStreamAudio Audio1 => AudioStreams.Skip(1).FirstOrDefault();

        public InputStreamSubtitle Subtitles0 => SubtitleStreams.FirstOrDefault();

        public override string ToString() => Url;
    }
}
