/*
 * Ties a video stream of an output file to its own video option bag and video encoder, and hands
 * both to the base class through StreamOptions and StreamEncoder, so code working on
 * OutputStreamBase treats video like the other stream types.
 */
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Output
{
    /// <summary>
    /// A video stream of an output file.
    /// </summary>
    public class OutputStreamVideo : OutputStreamBase
    {
        public OutputStreamVideo(OutputFile outputFile, IStreamSource inputStream)
            : base(outputFile, inputStream)
        {
        }

        public OptionsVideoOutput Options { get; } = new OptionsVideoOutput();

        /// <summary>
        /// Left null, StreamEncoder is also null and the stream is copied.
        /// </summary>
        public VideoEncoderBase Encoder { get; set; }

        public override char TypeLetter => 'v';

        public override BaseOptions StreamOptions => Options;

        public override CodecBase StreamEncoder => Encoder;
    }
}
