/*
 * Describes the Ogg Speex muxer, with speex audio, the audio/ogg MIME type and the spx extension,
 * and exposes four Ogg paging options. The static constructor fills OptionDefinitions once, before
 * any instance exists, and the constructor passes it with the fixed metadata to MuxerBase. Each
 * property is a typed view over the inherited Options store, keyed by its own lowercase name,
 * which is the same key its definition uses.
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
    public sealed class spx : MuxerBase
    {
        private const string ConstKey = "spx";
        private const string ConstDescription = "Ogg Speex";
        /// <summary>
        /// Reuses the key, so the single extension is spx.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { ConstKey };
        private const string ConstMimeType = "audio/ogg";
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.speex;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The one flag value applied to all four definitions.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.Encoding;

        [Description("Serial number offset")]
        [DefaultValue(0)]
        public int? serial_offset
        {
            get { return Options.Int[nameof(serial_offset).ToLower()]; }
            set { Options.Int[nameof(serial_offset).ToLower()] = value; }
        }

        /// <summary>
        /// oggpagesize and pagesize are two separate keys, each with a range of 0 to 65025 and a
        /// default of 0. Setting one through these properties does not change the other.
        /// </summary>
        [Description("Set preferred Ogg page size.")]
        [DefaultValue(0)]
        public int? oggpagesize
        {
            get { return Options.Int[nameof(oggpagesize).ToLower()]; }
            set { Options.Int[nameof(oggpagesize).ToLower()] = value; }
        }

        [Description("Preferred page size in bytes (deprecated)")]
        [DefaultValue(0)]
        public int? pagesize
        {
            get { return Options.Int[nameof(pagesize).ToLower()]; }
            set { Options.Int[nameof(pagesize).ToLower()] = value; }
        }

        /// <summary>
        /// This uses the Int64 store, and the default of 1000000 microseconds is one second.
        /// </summary>
        [Description("Preferred page duration, in microseconds")]
        [DefaultValue(1000000)]
        public long? page_duration
        {
            get { return Options.Int64[nameof(page_duration).ToLower()]; }
            set { Options.Int64[nameof(page_duration).ToLower()] = value; }
        }

        /// <summary>
        /// serial_offset ranges from 0 to int.MaxValue, the two page size options from 0 to 65025,
        /// and page_duration from 0 to long.MaxValue.
        /// </summary>
        static spx()
        {
            var defs = new OptionDefCollection
            {
                new OptionDefInt(nameof(serial_offset).ToLower(),
                    "serial number offset",
                    0,
                    ConstFlags1,
                    min: 0,
                    max: int.MaxValue),
                new OptionDefInt(nameof(oggpagesize).ToLower(),
                    "Set preferred Ogg page size.",
                    0,
                    ConstFlags1,
                    min: 0,
                    max: 65025),
                new OptionDefInt(nameof(pagesize).ToLower(),
                    "preferred page size in bytes (deprecated)",
                    0,
                    ConstFlags1,
                    min: 0,
                    max: 65025),
                new OptionDefInt64(nameof(page_duration).ToLower(),
                    "preferred page duration, in microseconds",
                    1000000,
                    ConstFlags1,
                    min: 0,
                    max: long.MaxValue)
            };
            OptionDefinitions = defs;
        }

        /// <summary>
        /// The static constructor has already run by this point, so OptionDefinitions is filled
        /// when it is passed to MuxerBase.
        /// </summary>
        public spx() : base(ConstKey,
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
