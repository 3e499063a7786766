/*
 * Ties an audio stream of an output file to its own audio option bag and audio encoder, and hands
 * both to the base class through StreamOptions and StreamEncoder, so code working on
 * OutputStreamBase treats audio like the other stream types.
 */
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Output
{
    /// <summary>
    /// A audio stream of an output file.
    /// </summary>
    public class OutputStreamAudio : OutputStreamBase
    {
        public OutputStreamAudio(OutputFile outputFile, IStreamSource inputStream)
            : base(outputFile, inputStream)
        {
        }

        public OptionsAudioOutput Options { get; } = new OptionsAudioOutput();

        /// <summary>
        /// Left null, StreamEncoder is also null and the stream is copied.
        /// </summary>
        public AudioEncoderBase Encoder { get; set; }

        public override char TypeLetter => 'a';

        public override BaseOptions StreamOptions => Options;

        public override CodecBase StreamEncoder => Encoder;
    }
}
