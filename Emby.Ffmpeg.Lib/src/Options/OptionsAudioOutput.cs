using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Options
{
    /// <summary>
    ///     The options audio output.
    /// </summary>
    [Serializable]
    public sealed partial class OptionsAudioOutput : OptionsOutputStream
    {
        /// <summary>
        /// These are raw AvOptionFlags values shared by the definitions in the static constructor.
        /// Several options use the same constant, so changing one value changes every definition
        /// that refers to it.
        /// </summary>
        private const AvOptionFlags constFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam;

        private const AvOptionFlags constFlags2 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        private const AvOptionFlags constFlags3 = AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles;

        private const AvOptionFlags constFlags4 = AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam;

        private const AvOptionFlags constFlags5 = AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam;

        private const AvOptionFlags constFlags6 = AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles | AvOptionFlags.Runtime | AvOptionFlags.Filtering;

        private const AvOptionFlags constFlags7 = AvOptionFlags.AudioParam | AvOptionFlags.Runtime;

        /// <summary>
        /// Only the "an" definition uses this constant, and that option carries no value.
        /// </summary>
        private const AvOptionFlags constFlags8 = 0;

        private const AvOptionFlags constFlags9 = AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated;

        private const AvOptionFlags constFlags10 = AvOptionFlags.AudioParam | AvOptionFlags.Runtime | AvOptionFlags.Deprecated;

        private const AvOptionFlags constFlags11 = AvOptionFlags.AudioParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated;

        private const AvOptionFlags constFlags12 = AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated;

        /// <summary>
        ///     Initializes a new instance of the <see cref="OptionsAudioOutput" /> class.
        /// </summary>
        public OptionsAudioOutput()
            : base(OptionDefinitions)
        {
        }

        /// <summary>
        ///     Gets the definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        ///     Gets or sets the bitrate.
        /// </summary>
        [DefaultValue(200000)]
        [Description("Set bitrate (in bits/s)")]
        public long? Bitrate
        {
            // Each accessor goes through a typed indexer keyed by the option name. The string here
            // must match the name given to the definition exactly, because nothing at compile time
            // ties the two together.
            get => Int64["b"];
            set => Int64["b"] = value;
        }

        /// <summary>
        ///     Gets or sets the audio bitrate.
        /// </summary>
        [DefaultValue(128000)]
        [Description("Set bitrate (in bits/s)")]
        public long? AudioBitrate
        {
            // "ab" has the same description as "b" but is a separate entry. Its default is 128000
            // rather than 200000, and its upper bound is int.MaxValue rather than long.MaxValue.
            get => Int64["ab"];
            set => Int64["ab"] = value;
        }

        /// <summary>
        ///     Gets or sets the flags.
        /// </summary>
        [DefaultValue(null)]
        [Description("The flags")]
        public flagsEnum? flags
        {
            // This option is stored as a flags string, not a number. Reading and writing convert
            // through flagsEnum, so a member added there should also appear in the definition's
            // FlagValueCollection.
            get => Flags["flags"].ParseAsFlags<flagsEnum>();
            set => Flags["flags"] = value.ToFlagsString<flagsEnum>();
        }

        /// <summary>
        ///     Gets or sets the ar.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set audio sampling rate (in Hz)")]
        public int? ar
        {
            // The numeric defaults in these attributes mirror the defaultValue arguments in the
            // definitions and have to be kept in step by hand. Sample rate and channel count both
            // default to 0 with a lower bound of 0.
            get => Int["ar"];
            set => Int["ar"] = value;
        }

        /// <summary>
        ///     Gets or sets the ac.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set number of audio channels")]
        public int? ac
        {
            get => Int["ac"];
            set => Int["ac"] = value;
        }

        /// <summary>
        ///     Gets or sets the cutoff.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set cutoff bandwidth")]
        public int? cutoff
        {
            get => Int["cutoff"];
            set => Int["cutoff"] = value;
        }

        /// <summary>
        ///     Gets or sets the frame_size.
        /// </summary>
        [DefaultValue(0)]
        [Description("The frame_size")]
        public int? frame_size
        {
            get => Int["frame_size"];
            set => Int["frame_size"] = value;
        }

        /// <summary>
        ///     Gets or sets the strict.
        /// </summary>
        [DefaultValue(0)]
        [Description("How strictly to follow the standards")]
        public strictEnum? strict
        {
            // The enum is stored as its int value, and a null property stays null through the
            // nullable casts. An int with no matching strictEnum member still casts without error
            // and yields an unnamed enum value.
            get => (strictEnum?)Int["strict"];
            set => Int["strict"] = (int?)value;
        }
        
        /// <summary>
        ///     Gets or sets the maxrate.
        /// </summary>
        [DefaultValue(0)]
        [Description("Maximum bitrate (in bits/s). Used for VBV together with bufsize.")]
        public long? maxrate
        {
            // The property is a long, but the definition caps maxrate at int.MaxValue. minrate
            // below also accepts negative values down to int.MinValue.
            get => Int64["maxrate"];
            set => Int64["maxrate"] = value;
        }

        /// <summary>
        ///     Gets or sets the minrate.
        /// </summary>
        [DefaultValue(0)]
        [Description("Minimum bitrate (in bits/s). Most useful in setting up a CBR encode. It is of little use otherwise.")]
        public long? minrate
        {
            get => Int64["minrate"];
            set => Int64["minrate"] = value;
        }

        /// <summary>
        ///     Gets or sets the bufsize.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set ratecontrol buffer size (in bits)")]
        public int? bufsize
        {
            // bufsize is an int, unlike the long maxrate and minrate it works with, so a buffer
            // larger than int.MaxValue bits cannot be expressed.
            get => Int["bufsize"];
            set => Int["bufsize"] = value;
        }

        /// <summary>
        ///     Gets or sets the global_quality.
        /// </summary>
        [DefaultValue(0)]
        [Description("The global_quality")]
        public int? global_quality
        {
            get => Int["global_quality"];
            set => Int["global_quality"] = value;
        }

        /// <summary>
        ///     Gets or sets the threads.
        /// </summary>
        [Description("Set the number of threads")]
        public int? threads
        {
            // threads has no DefaultValue attribute, and its definition gives neither a default
            // nor a range. The same holds for level and copypriorss.
            get => Int["threads"];
            set => Int["threads"] = value;
        }

        /// <summary>
        ///     Gets or sets the profile.
        /// </summary>
        [Description("The profile")]
        public string profile
        {
            get => String["profile"];
            set => String["profile"] = value;
        }

        /// <summary>
        ///     Gets or sets the level.
        /// </summary>
        [Description("The level")]
        public int? level
        {
            get => Int["level"];
            set => Int["level"] = value;
        }

        /// <summary>
        ///     Gets or sets the trellis.
        /// </summary>
        [DefaultValue(0)]
        [Description("Rate-distortion optimal quantization")]
        public int? trellis
        {
            get => Int["trellis"];
            set => Int["trellis"] = value;
        }

        /// <summary>
        ///     Gets or sets the compression_level.
        /// </summary>
        [DefaultValue(-1)]
        [Description("The compression_level")]
        public int? compression_level
        {
            get => Int["compression_level"];
            set => Int["compression_level"] = value;
        }

        /// <summary>
        ///     Gets or sets the min_prediction_order.
        /// </summary>
        [DefaultValue(-1)]
        [Description("The min_prediction_order")]
        public int? min_prediction_order
        {
            get => Int["min_prediction_order"];
            set => Int["min_prediction_order"] = value;
        }

        /// <summary>
        ///     Gets or sets the max_prediction_order.
        /// </summary>
        [DefaultValue(-1)]
        [Description("The max_prediction_order")]
        public int? max_prediction_order
        {
            get => Int["max_prediction_order"];
            set => Int["max_prediction_order"] = value;
        }

        /// <summary>
        ///     Gets or sets the channel_layout.
        /// </summary>
        [DefaultValue(0)]
        [Description("The channel_layout")]
        public ulong? channel_layout
        {
            // This is the only unsigned 64-bit option. Its definition sets a minimum of 0 and no
            // maximum.
            get => Uint64["channel_layout"];
            set => Uint64["channel_layout"] = value;
        }

        /// <summary>
        ///     Gets or sets the ticks_per_frame.
        /// </summary>
        [DefaultValue(1)]
        [Description("The ticks_per_frame")]
        public int? ticks_per_frame
        {
            // The default and the minimum are both 1, so 0 is outside the defined range.
            get => Int["ticks_per_frame"];
            set => Int["ticks_per_frame"] = value;
        }

        /// <summary>
        ///     Gets or sets the audio_service_type.
        /// </summary>
        [DefaultValue(0)]
        [Description("Audio service type")]
        public audio_service_typeEnum? audio_service_type
        {
            get => (audio_service_typeEnum?)Int["audio_service_type"];
            set => Int["audio_service_type"] = (int?)value;
        }

        /// <summary>
        ///     Gets or sets the side_data_only_packets.
        /// </summary>
        [DefaultValue(true)]
        [Description("The side_data_only_packets")]
        public bool? side_data_only_packets
        {
            get => Bool["side_data_only_packets"];
            set => Bool["side_data_only_packets"] = value;
        }

        /// <summary>
        ///     Gets or sets the dump_separator.
        /// </summary>
        [Description("Set information dump field separator")]
        public string dump_separator
        {
            get => String["dump_separator"];
            set => String["dump_separator"] = value;
        }

        /// <summary>
        ///     Gets or sets the max_pixels.
        /// </summary>
        [DefaultValue(2147483647)]
        [Description("Maximum number of pixels")]
        public long? max_pixels
        {
            // The default equals the upper bound of 2147483647, even though the property is a
            // long.
            get => Int64["max_pixels"];
            set => Int64["max_pixels"] = value;
        }

        /// <summary>
        ///     Gets or sets the metadata.
        /// </summary>
        [Description("Add metadata [string=string]")]
        public string metadata
        {
            get => String["metadata"];
            set => String["metadata"] = value;
        }

        /// <summary>
        ///     Gets or sets the filter.
        /// </summary>
        [Description("Set stream filtergraph [filter_graph]")]
        public string filter
        {
            get => String["filter"];
            set => String["filter"] = value;
        }

        /// <summary>
        ///     Gets or sets the disposition.
        /// </summary>
        [Description("Disposition")]
        public string disposition
        {
            get => String["disposition"];
            set => String["disposition"] = value;
        }

        /// <summary>
        ///     Gets or sets the aq.
        /// </summary>
        [Description("Set audio quality (codec-specific) [quality]")]
        public string aq
        {
            get => String["aq"];
            set => String["aq"] = value;
        }

        /// <summary>
        ///     Gets or sets a value indicating whether audio is disabled.
        /// </summary>
        [Description("Disable audio")]
        public bool an
        {
            // This is backed by a Void entry, an option that is either present or absent with no
            // value. That is why the property is a plain bool rather than a nullable one.
            get => Void["an"];
            set => Void["an"] = value;
        }

        /// <summary>
        ///     Gets or sets the acodec.
        /// </summary>
        [Description("Force audio codec ('copy' to copy stream) [codec]")]
        public string acodec
        {
            get => String["acodec"];
            set => String["acodec"] = value;
        }

        /// <summary>
        ///     Gets or sets the copypriorss.
        /// </summary>
        [Description("Copy or discard frames before start time")]
        public int? copypriorss
        {
            get => Int["copypriorss"];
            set => Int["copypriorss"] = value;
        }

        /// <summary>
        ///     Gets or sets the atag.
        /// </summary>
        [Description("Force audio tag/fourcc [fourcc/tag]")]
        public string atag
        {
            get => String["atag"];
            set => String["atag"] = value;
        }

        /// <summary>
        ///     Gets or sets the sample_fmt.
        /// </summary>
        [Description("Set sample format [format]")]
        public string sample_fmt
        {
            get => String["sample_fmt"];
            set => String["sample_fmt"] = value;
        }

        /// <summary>
        ///     Gets or sets the bsf.
        /// </summary>
        [Description("A comma-separated list of bitstream filters [bitstream_filters]")]
        public string bsf
        {
            get => String["bsf"];
            set => String["bsf"] = value;
        }

        /// <summary>
        ///     The audio service type values.
        /// </summary>
        public enum audio_service_typeEnum
        {
            /// <summary>
            /// Values 0 through 8 are contiguous and match the definition's range of 0 to 8. Adding
            /// a member past 8 also requires raising that maximum.
            /// </summary>
            [Description("Main Audio Service")]
            ma = 0,

            [Description("Effects")]
            ef = 1,

            [Description("Visually Impaired")]
            vi = 2,

            [Description("Hearing Impaired")]
            hi = 3,

            [Description("Dialogue")]
            di = 4,

            [Description("Commentary")]
            co = 5,

            [Description("Emergency")]
            em = 6,

            [Description("Voice Over")]
            vo = 7,

            [Description("Karaoke")]
            ka = 8
        }

        /// <summary>
        ///     The flags values.
        /// </summary>
        [Flags]
        public enum flagsEnum
        {
            /// <summary>
            /// none is 0, the empty set under [Flags]. The other members are distinct powers of
            /// two, so they can be OR-ed together.
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            [Description("Place global headers in extradata instead of every keyframe")]
            global_header = 1,

            [Description("Use only bitexact functions (except (I)DCT)")]
            bitexact = 2
        }

        /// <summary>
        ///     The strict values.
        /// </summary>
        public enum strictEnum
        {
            /// <summary>
            /// Members are ordered from strictest to most permissive, with the value falling as
            /// strictness drops. Negative values are valid here.
            /// </summary>
            [Description("Strictly conform to a older more strict version of the spec or reference software")]
            very = 2,

            [Description("Strictly conform to all the things in the spec no matter what the consequences")]
            strict = 1,

            [Description("The normal value")]
            normal = 0,

            [Description("Allow unofficial extensions")]
            unofficial = -1,

            [Description("Allow non-standardized experimental things")]
            experimental = -2
        }
    }
}
