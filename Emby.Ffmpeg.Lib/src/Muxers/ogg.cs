using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// Ogg
    /// </summary>
    [System.Serializable]
    public sealed class ogg : MuxerBase
    {
        /// <summary>
        /// The option flags
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "ogg";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "Ogg";

        /// <summary>
        /// The extensions
        /// </summary>
        private static readonly string[] ConstExtensions = { "ogg" };

        /// <summary>
        /// The MIME type
        /// </summary>
        private const string ConstMimeType = "application/ogg";

        /// <summary>
        /// The video codec
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.theora;

        /// <summary>
        /// The audio codec
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.vorbis;

        /// <summary>
        /// The subtitle codec
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ogg" /> class.
        /// </summary>
        public ogg()
            : base(
                key: ConstKey,
                description: ConstDescription,
                extensions: ConstExtensions,
                mimeType: ConstMimeType,
                videoCodec: ConstVideoCodec,
                audioCodec: ConstAudioCodec,
                subtitleCodec: ConstSubtitleCodec,
                optionDefinitions: OptionDefinitions
            )
        {
        }

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(key: "serial_offset", description: "serial number offset", defaultValue: 0, flags: AvOptionFlags.Encoding, min: 0, max: int.MaxValue),
            new OptionDefInt(key: "oggpagesize", description: "Set preferred Ogg page size.", defaultValue: 0, flags: AvOptionFlags.Encoding, min: 0, max: 65025),
            new OptionDefInt(key: "pagesize", description: "preferred page size in bytes (deprecated)", defaultValue: 0, flags: AvOptionFlags.Encoding, min: 0, max: 65025),
            new OptionDefInt64(key: "page_duration", description: "preferred page duration, in microseconds", defaultValue: 1000000, flags: AvOptionFlags.Encoding, min: 0, max: long.MaxValue)
        };

        //-------------------------------------------------
        //  Options
        //-------------------------------------------------

        /// <summary>
        /// Serial number offset
        /// </summary>
        [DefaultValue(0)]
        [Description("Serial number offset")]
        public int? serial_offset
        {
            // The key must match the definition name "serial_offset". The definition declares the
            // range 0 to int.MaxValue with a default of 0.
            get => Options.Int["serial_offset"];
            // This uses the same key and store as the getter.
            set => Options.Int["serial_offset"] = value;
        }

        /// <summary>
        /// Set preferred Ogg page size.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set preferred Ogg page size.")]
        public int? oggpagesize
        {
            // oggpagesize and pagesize share the range 0 to 65025 and the default 0. These option
            // definitions are identical in ogg, oga, ogv and opus, so they should be changed in
            // all four.
            get => Options.Int["oggpagesize"];
            // This uses the same key and the Int store, as the getter does.
            set => Options.Int["oggpagesize"] = value;
        }

        /// <summary>
        /// preferred page size in bytes (deprecated)
        /// </summary>
        [DefaultValue(0)]
        [Description("Preferred page size in bytes (deprecated)")]
        public int? pagesize
        {
            // pagesize is marked deprecated in its description. oggpagesize is the other page size
            // setting, with the same range and default.
            get => Options.Int["pagesize"];
            // This uses the same key and store as the getter.
            set => Options.Int["pagesize"] = value;
        }

        /// <summary>
        /// preferred page duration, in microseconds
        /// </summary>
        [DefaultValue(1000000)]
        [Description("Preferred page duration, in microseconds")]
        public long? page_duration
        {
            // The value is read from the Int64 store rather than the Int store, to match
            // OptionDefInt64 in the definitions. The default of 1000000 microseconds is 1 second.
            get => Options.Int64["page_duration"];
            // Setting 500000 asks for half-second pages. The definition allows 0 to long.MaxValue.
            set => Options.Int64["page_duration"] = value;
        }
    }
}
