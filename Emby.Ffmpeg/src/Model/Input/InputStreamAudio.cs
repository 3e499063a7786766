/*
 * An input audio stream, labelled with 'a' as in "0:a:1"; it hands its Options and Decoder to the
 * base through StreamOptions and StreamDecoder, which BuildArguments writes before -i.
 */
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Streams;

namespace Emby.Ffmpeg.Model.Input
{
    /// <summary>
    /// An audio stream of an input file.
    /// </summary>
    public class InputStreamAudio : InputStreamBase, IAudioStreamSource
    {
        public InputStreamAudio(InputFile inputFile, StreamBase stream, int inputIndex, int typeIndex)
            : base(inputFile, stream, inputIndex, typeIndex)
        {
        }

        public OptionsAudioInput Options { get; } = new OptionsAudioInput();

        /// <summary>
        /// When null, no -c:a:N decoder argument is written for this stream.
        /// </summary>
        public AudioDecoderBase Decoder { get; set; }

        public override char TypeLetter => 'a';

        public override BaseOptions StreamOptions => Options;

        public override CodecBase StreamDecoder => Decoder;
    }
}
