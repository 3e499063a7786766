using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Streams;

namespace Emby.Ffmpeg.Model.Input
{
    /// <summary>
    /// A video stream of an input file; its decoder (null: none named, so ffmpeg picks one, or the packets are copied) is written before -i.
    /// </summary>
    public class InputStreamVideo : InputStreamBase, IVideoStreamSource
    {
        public InputStreamVideo(InputFile inputFile, StreamBase stream, int inputIndex, int typeIndex)
            : base(inputFile, stream, inputIndex, typeIndex)
        {
        }

        public OptionsVideoInput Options { get; } = new OptionsVideoInput();

        public new Emby.Media.Model.Streams.VideoStream Stream => (Emby.Media.Model.Streams.VideoStream)base.Stream;

        public VideoDecoderBase Decoder { get; set; }

        public override char TypeLetter => 'v';

        public override BaseOptions StreamOptions => Options;

        public override CodecBase StreamDecoder => Decoder;
    }
}
