using System;
using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Streams;

namespace Emby.Ffmpeg.Model.Input
{
    /// <summary>
    /// One stream of an input file, named in ffmpeg's syntax by the file's index, its kind and its
    /// position among the file's streams of that kind ("0:v:0").
    /// </summary>
    public abstract class InputStreamBase : IStreamSource
    {
        protected InputStreamBase(InputFile inputFile, StreamBase stream, int inputIndex, int typeIndex)
        {
            InputFile = inputFile;
            Stream = stream;
            InputIndex = inputIndex;
            TypeIndex = typeIndex;
        }

        public InputFile InputFile { get; }

        /// <summary>
        /// The media model's description of the stream.
        /// </summary>
        public StreamBase Stream { get; }

        /// <summary>
        /// The position of the stream among all streams of its input.
        /// </summary>
        public int InputIndex { get; }

        /// <summary>
        /// The position of the stream among the input's streams of the same kind.
        /// </summary>
        public int TypeIndex { get; }

        /// <summary>
        /// 'v', 'a' or 's'.
        /// </summary>
        public abstract char TypeLetter { get; }

        public abstract BaseOptions StreamOptions { get; }

        public abstract CodecBase StreamDecoder { get; }

        public string SourceLabel => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}:{1}:{2}", InputFile.Index, TypeLetter, TypeIndex);

        public string GetStreamSpecifier() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}:{1}", TypeLetter, TypeIndex);

        public override string ToString() => SourceLabel;
    }
}
