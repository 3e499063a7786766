/*
 * Declares the jacosub subtitle output format: its key, description, two extensions, MIME type and
 * jacosub codec are passed to MuxerBase with an empty option set.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.Muxers
{
    //TYPE: muxer
    [Serializable]
    public sealed class jacosub : MuxerBase
    {
        private const string ConstKey = @"jacosub";
        private const string ConstDescription = @"JACOsub subtitle format";
        /// <summary>
        /// Two extensions are listed, jss first and then js, and the array goes to the base in that
        /// order.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] {@"jss", @"js"};
        private const string ConstMimeType = @"text/x-jacosub";
        /// <summary>
        /// Video and audio codecs are null because only a subtitle codec is declared for this
        /// format.
        /// </summary>
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = null;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = Media.Model.Enums.SubtitleMediaTypes.jacosub;

        public jacosub() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
