using System;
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
    /// NUT
    /// </summary>
    [Serializable]
    public sealed class nut : MuxerBase
    {
        /// <summary>
        /// The option flags
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "nut";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "NUT";

        /// <summary>
        /// The extensions
        /// </summary>
        private static readonly string[] ConstExtensions = { "nut" };

        /// <summary>
        /// The MIME type
        /// </summary>
        private const string ConstMimeType = "video/x-nut";

        /// <summary>
        /// The video codec
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.Mpeg4;

        /// <summary>
        /// The audio codec
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.Vorbis;

        /// <summary>
        /// The subtitle codec
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="nut" /> class.
        /// </summary>
        public nut()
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
            new OptionDefFlags(name: "syncpoints", description: "NUT syncpoint behaviour", defaultValue: null, flags: AvOptionFlags.Encoding, values: new FlagValueCollection
            {
                { "default", null, AvOptionFlags.Encoding },
                { "none", "Disable syncpoints, low overhead and unseekable", AvOptionFlags.Encoding },
                { "timestamped", "Extend syncpoints with a wallclock timestamp", AvOptionFlags.Encoding }
            }),
            new OptionDefBool(name: "write_index", description: "Write index", defaultValue: true, inverseDescription: "True", flags: AvOptionFlags.Encoding)
        };

        /// <summary>
        /// The syncpoints enum
        /// </summary>
        [Flags]
        public enum syncpointsEnum
        {
            /// <summary>
            /// Disable syncpoints, low overhead and unseekable
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// Use default values
            /// </summary>
            [Description("The default value")]
            @default = 1,

            /// <summary>
            /// Extend syncpoints with a wallclock timestamp
            /// </summary>
            [Description("Extend syncpoints with a wallclock timestamp")]
            timestamped = 2
        }

        //-------------------------------------------------
        //  Options
        //-------------------------------------------------

        /// <summary>
        /// NUT syncpoint behaviour
        /// </summary>
        [DefaultValue(null)]
        [Description("NUT syncpoint behaviour")]
        public syncpointsEnum? syncpoints
        {
            // The string stored under "syncpoints" is parsed back into syncpointsEnum, so the enum
            // member names must match the value names in OptionDefinitions. The member @default
            // carries the name "default", which needs the @ because it is a C# keyword.
            get => Options.Flags["syncpoints"].ParseAsFlags<syncpointsEnum>();
            // The flags are written as a string under the same key the getter reads. none is 0 in
            // this [Flags] enum, so it cannot be combined with anything: OR-ing none (0) with
            // timestamped (2) gives just timestamped.
            set => Options.Flags["syncpoints"] = value.ToFlagsString();
        }

        /// <summary>
        /// Write index
        /// </summary>
        [DefaultValue(true)]
        [Description("Write index")]
        public bool? write_index
        {
            // The definition default is true and the DefaultValue attribute repeats it, so the two
            // must be changed together.
            get => Options.Bool["write_index"];
            // A null value is passed straight to the option store under the same key the getter
            // reads.
            set => Options.Bool["write_index"] = value;
        }
    }
}
