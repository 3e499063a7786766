/*
 * Describes the md5 output format, which has no file extensions, uses wrapped_avframe video and
 * pcm_s16le audio as its codecs, and has one string option, hash, exposed through a matching
 * property.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Muxers
{
    //TYPE: muxer
    [Serializable]
    public sealed class md5 : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = @"md5";
        private const string ConstDescription = @"MD5 testing";
        /// <summary>
        /// This is an empty array, not null, so the format declares zero extensions.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[0];
        private const string ConstMimeType = null;
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Media.Model.Enums.VideoMediaTypes.wrapped_avframe;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Media.Model.Enums.AudioMediaTypes.pcm_s16le;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public md5() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("hash", @"set hash to use", null, AvOptionFlags.Encoding)
        };

        [Description(@"Set hash to use"), DefaultValue(null)]
        public string hash
        {
            // Reads and writes the String store under the same key as the definition above.
            get => Options.String["hash"];
            set => Options.String["hash"] = value;
        }
    }
}
