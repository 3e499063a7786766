/*
 * Describes the hash muxer. Fixed identity constants and default stream codecs go to the MuxerBase
 * constructor along with a static option definition list. That list holds a single string option,
 * and the muxer has no file extensions or MIME type.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// http://ffmpeg.org/ffmpeg-formats.html#hash
    /// </summary>
    [System.Serializable]
    public sealed class HashMuxer : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        /// <summary>
        /// The same string names both the muxer and its only option, so changing it renames both.
        /// </summary>
        private const string ConstKey = "hash";
        private const string ConstDescription = "Hash testing";
        private static readonly string[] ConstExtensions = { };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.wrapped_avframe;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_u8;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public HashMuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// The list is static so the constructor can pass it to the base before the instance
        /// exists. Its one option has a null default and is flagged for encoding only.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString(ConstKey
               , "set hash to use"
               , null
               , ConstFlags1)
        };
    }
}
