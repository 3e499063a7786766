/*
 * Describes the per-stream hash testing muxer, with v410 video and pcm_s16le audio as its codecs
 * and no extension or MIME type. It exposes one string option that names the hash. The static
 * constructor registers that definition with a null default, and the constructor passes it with
 * the metadata to MuxerBase.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class streamhash : MuxerBase
    {
        private const string ConstKey = "streamhash";
        private const string ConstDescription = "Per-stream hash testing";
        private static readonly string[] ConstExtensions = new string[0];
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.v410;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16le;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Applied to the single definition in the static constructor.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.Encoding;

        [Description("Set hash to use")]
        [DefaultValue(null)]
        public string hash
        {
            // Reads and writes the Options.String entry keyed hash, which is the same key the
            // definition below registers. Nothing here checks the value against a list of hashes.
            get { return Options.String[nameof(hash).ToLower()]; }
            set { Options.String[nameof(hash).ToLower()] = value; }
        }

        static streamhash()
        {
            var defs = new OptionDefCollection
            {
                new OptionDefString(nameof(hash).ToLower(),
                    "set hash to use",
                    null,
                    ConstFlags1)
            };
            OptionDefinitions = defs;
        }

        public streamhash() : base(ConstKey,
            ConstDescription,
            ConstExtensions,
            ConstMimeType,
            ConstVideoCodec,
            ConstAudioCodec,
            ConstSubtitleCodec,
            OptionDefinitions)
        {
        }
    }
}
