using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Input;
using Emby.Ffmpeg.Model.Interfaces;

namespace Emby.Ffmpeg.Model.Output
{
    /// <summary>
    /// One output of a command: its url, protocol, muxer (null: ffmpeg picks one from the
    /// extension), options and its streams in the order they were mapped.
    /// </summary>
    public class OutputFile
    {
        private readonly List<OutputStreamBase> streams = new List<OutputStreamBase>();

        public OutputFile(int index, string url, OutputProtocolBase outputProtocol, MuxerBase muxer)
        {
            Index = index;
            Url = url;
            OutputProtocol = outputProtocol;
            Muxer = muxer;
        }

        public int Index { get; }

        public string Url { get; set; }

        public OutputProtocolBase OutputProtocol { get; set; }

        public MuxerBase Muxer { get; set; }

        public OptionsOutput Options { get; } = new OptionsOutput();

        public IReadOnlyList<OutputStreamBase> Streams => streams.AsReadOnly();

        public IReadOnlyList<OutputStreamVideo> VideoStreams => streams.OfType<OutputStreamVideo>().ToList().AsReadOnly();

        public IReadOnlyList<OutputStreamAudio> AudioStreams => streams.OfType<OutputStreamAudio>().ToList().AsReadOnly();

        public IReadOnlyList<OutputStreamSubtitle> SubtitleStreams => streams.OfType<OutputStreamSubtitle>().ToList().AsReadOnly();

        public OutputStreamVideo Video0 => VideoStreams.FirstOrDefault();

        public OutputStreamAudio Audio0 => AudioStreams.FirstOrDefault();

        public OutputStreamSubtitle Subtitle0 => SubtitleStreams.FirstOrDefault();

        /// <summary>
        /// Adds a video stream taken from the source (an input stream or a filter output).
        /// </summary>
        public OutputStreamVideo MapInputStream(IVideoStreamSource source, VideoEncoderBase encoder = null) => Add(new OutputStreamVideo(this, source) { Encoder = encoder });

        public OutputStreamVideo MapInputStream(InputStreamVideo source, VideoEncoderBase encoder = null) => MapInputStream((IVideoStreamSource)source, encoder);

        public OutputStreamAudio MapInputStream(IAudioStreamSource source, AudioEncoderBase encoder = null) => Add(new OutputStreamAudio(this, source) { Encoder = encoder });

        public OutputStreamSubtitle MapInputStream(ISubtitleStreamSource source, SubtitleEncoderBase encoder = null) => Add(new OutputStreamSubtitle(this, source) { Encoder = encoder });

        /// <summary>
        /// A subtitle stream of an input is mapped as a subtitle stream (it is also a video
        /// source, for overlays).
        /// </summary>
        public OutputStreamSubtitle MapInputStream(InputStreamSubtitle source, SubtitleEncoderBase encoder = null) => MapInputStream((ISubtitleStreamSource)source, encoder);

        private T Add<T>(T stream) where T : OutputStreamBase
        {
            streams.Add(stream);
            return stream;
        }

        public override string ToString() => Url;
    }
}
