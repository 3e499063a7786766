using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Output
{
    /// <summary>
    /// One stream of an output file: where it is taken from (an input stream or a filter output;
    /// null after Disconnect, and then it is not written), its encoder (null: the stream is
    /// copied) and its options, written with the stream's specifier ("-b:v:0").
    /// </summary>
    public abstract class OutputStreamBase
    {
        protected OutputStreamBase(OutputFile outputFile, IStreamSource inputStream)
        {
            OutputFile = outputFile;
            InputStream = inputStream;
        }

        public OutputFile OutputFile { get; }

        public IStreamSource InputStream { get; internal set; }

        /// <summary>
        /// 'v', 'a' or 's'.
        /// </summary>
        public abstract char TypeLetter { get; }

        public abstract BaseOptions StreamOptions { get; }

        public abstract CodecBase StreamEncoder { get; }
    }
}
