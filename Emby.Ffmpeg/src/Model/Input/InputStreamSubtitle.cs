using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Streams;

namespace Emby.Ffmpeg.Model.Input
{
    /// <summary>
    /// A subtitle stream of an input file. A graphic subtitle can feed a video filter (overlay), so it is a video source as well.
    /// </summary>
    public class InputStreamSubtitle : InputStreamBase, ISubtitleStreamSource, IVideoStreamSource
    {
        public InputStreamSubtitle(InputFile inputFile, StreamBase stream, int inputIndex, int typeIndex)
            : base(inputFile, stream, inputIndex, typeIndex)
        {
        }

        public OptionsSubtitleInput Options { get; } = new OptionsSubtitleInput();

        public new Emby.Media.Model.Streams.SubtitleStream Stream => (Emby.Media.Model.Streams.SubtitleStream)base.Stream;

        public SubtitleDecoderBase Decoder { get; set; }

        public override char TypeLetter => 's';

        public override BaseOptions StreamOptions => Options;

        public override CodecBase StreamDecoder => Decoder;
    }
}
