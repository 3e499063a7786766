/*
 * Ties a subtitle stream of an output file to its own subtitle option bag and subtitle encoder,
 * and hands both to the base class through StreamOptions and StreamEncoder, so code working on
 * OutputStreamBase treats subtitles like the other stream types.
 */
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Output
{
    /// <summary>
    /// A subtitle stream of an output file.
    /// </summary>
    public class OutputStreamSubtitle : OutputStreamBase
    {
        public OutputStreamSubtitle(OutputFile outputFile, IStreamSource inputStream)
            : base(outputFile, inputStream)
        {
        }

        public OptionsSubtitleOutput Options { get; } = new OptionsSubtitleOutput();

        /// <summary>
        /// Left null, StreamEncoder is also null and the stream is copied.
        /// </summary>
        public SubtitleEncoderBase Encoder { get; set; }

        public override char TypeLetter => 's';

        public override BaseOptions StreamOptions => Options;

        public override CodecBase StreamEncoder => Encoder;
    }
}
