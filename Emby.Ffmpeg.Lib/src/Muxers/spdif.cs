/*
 * Describes the IEC 61937 (S/PDIF) muxer, with ac3 as its audio codec and three options: an
 * encapsulation flag set and two DTS-HD settings. The static constructor registers the definitions
 * once, and the instance constructor passes them to MuxerBase. The flag property goes through
 * FlagsConverter, turning the text kept in the Options.Flags store into spdif_flagsEnum and back.
 * The integer options read and write Options.Int directly.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class spdif : MuxerBase
    {
        private const string ConstKey = "spdif";
        private const string ConstDescription = "IEC 61937 (used on S/PDIF - IEC958)";
        /// <summary>
        /// Reuses the key, so the only extension is spdif.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { ConstKey };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.ac3;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Shared by all three definitions and by the be flag value.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.Encoding;

        [Description("IEC 61937 encapsulation flags")]
        [DefaultValue(null)]
        public spdif_flagsEnum? spdif_flags
        {
            // Parses the stored flags text into the enum. When be is assigned, ToFlagsString
            // stores its text form under the key spdif_flags.
            get { return FlagsConverter.ParseAsFlags<spdif_flagsEnum>(Options.Flags[nameof(spdif_flags).ToLower()]); }
            set { Options.Flags[nameof(spdif_flags).ToLower()] = FlagsConverter.ToFlagsString<spdif_flagsEnum>(value); }
        }

        /// <summary>
        /// The member be has the same name as the one flag value registered in the static
        /// constructor. none is the zero value and has no entry there.
        /// </summary>
        [Flags]
        public enum spdif_flagsEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Output in big-endian format (for use as s16be)")]
            be = 0x1,
        }

        [Description("Mux complete DTS frames in HD mode at the specified IEC958 rate (in Hz, default 0=disabled)")]
        [DefaultValue(0)]
        public int? dtshd_rate
        {
            get { return Options.Int[nameof(dtshd_rate).ToLower()]; }
            set { Options.Int[nameof(dtshd_rate).ToLower()] = value; }
        }

        /// <summary>
        /// A value of -1 means strip HD until the end, so this range starts at -1 rather than 0.
        /// </summary>
        [Description("Min secs to strip HD for after an overflow (-1: till the end, default 60)")]
        [DefaultValue(60)]
        public int? dtshd_fallback_time
        {
            get { return Options.Int[nameof(dtshd_fallback_time).ToLower()]; }
            set { Options.Int[nameof(dtshd_fallback_time).ToLower()] = value; }
        }

        static spdif()
        {
            // dtshd_rate is limited to 0 through 768000 Hz, with 0 meaning disabled. The flags
            // option is registered with a null default.
            var defs = new OptionDefCollection
            {
                new OptionDefFlags(nameof(spdif_flags).ToLower(),
                    "IEC 61937 encapsulation flags",
                    null,
                    ConstFlags1,
                    new FlagValueCollection
                    {
                        {"be",
                            "output in big-endian format (for use as s16be)",
                            ConstFlags1}
                    }),
                new OptionDefInt(nameof(dtshd_rate).ToLower(),
                    "mux complete DTS frames in HD mode at the specified IEC958 rate (in Hz, default 0=disabled)",
                    0,
                    ConstFlags1,
                    min: 0,
                    max: 768000),
                new OptionDefInt(nameof(dtshd_fallback_time).ToLower(),
                    "min secs to strip HD for after an overflow (-1: till the end, default 60)",
                    60,
                    ConstFlags1,
                    min: -1,
                    max: int.MaxValue)
            };
            OptionDefinitions = defs;
        }

        public spdif() : base(ConstKey,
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
