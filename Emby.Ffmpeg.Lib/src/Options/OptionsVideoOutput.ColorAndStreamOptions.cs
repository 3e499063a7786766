/*
 * Exposes video output-stream and encoder options as typed properties. Each property reads and
 * writes one named entry in a per-type indexer: Int, Int64, Float, Bool, Flags, String or Void.
 * Every key equals the property name except FrameSize, which uses "s". Enum-valued options are
 * stored as plain ints and cast at the property boundary, while thread_type is stored as text and
 * converted through FlagsConverter. The Description and DefaultValue attributes only annotate;
 * getters return whatever the store holds, so an unset option reads as the store's answer for an
 * absent key, not the attribute default.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Options;

namespace Emby.Ffmpeg.Lib.Options
{
    public sealed partial class OptionsVideoOutput : OptionsOutputStream
    {
        /// <summary>
        /// Int-backed passthrough under "mv0_threshold"; the 256 in DefaultValue is only metadata
        /// and nothing here writes it into the store.
        /// </summary>
        [Description("The mv0_threshold")]
        [DefaultValue(256)]
        public int? mv0_threshold
        {
            get
            {
                // Returns the stored int? unchanged, including null, with no range check applied
                // on the way out.
                return Int["mv0_threshold"];
            }
            set
            {
                // Assigning null stores null under the key; what that means for the emitted option
                // is left to the Int store.
                Int["mv0_threshold"] = value;
            }
        }

        /// <summary>
        /// Same Int passthrough as mv0_threshold; 40 is only the annotated default.
        /// </summary>
        [Description("Adjust sensitivity of b_frame_strategy 1")]
        [DefaultValue(40)]
        public int? b_sensitivity
        {
            get
            {
                return Int["b_sensitivity"];
            }
            set
            {
                Int["b_sensitivity"] = value;
            }
        }

        /// <summary>
        /// An annotated default of -1 is just metadata here; any int, negative or not, is stored as
        /// given.
        /// </summary>
        [Description("The compression_level")]
        [DefaultValue(-1)]
        public int? compression_level
        {
            get
            {
                return Int["compression_level"];
            }
            set
            {
                Int["compression_level"] = value;
            }
        }

        /// <summary>
        /// Uses the Int64 store rather than Int, so frame numbers beyond int.MaxValue fit; the -1
        /// default is only an annotation.
        /// </summary>
        [Description("GOP timecode frame start number, in non-drop-frame format")]
        [DefaultValue(-1)]
        public long? timecode_frame_start
        {
            get
            {
                return Int64["timecode_frame_start"];
            }
            set
            {
                Int64["timecode_frame_start"] = value;
            }
        }

        /// <summary>
        /// Float-backed, so a fractional value such as 1.5 is kept as given rather than rounded.
        /// </summary>
        [Description("The rc_max_vbv_use")]
        [DefaultValue(0)]
        public float? rc_max_vbv_use
        {
            get
            {
                return Float["rc_max_vbv_use"];
            }
            set
            {
                Float["rc_max_vbv_use"] = value;
            }
        }

        /// <summary>
        /// Float-backed like rc_max_vbv_use; no check here relates the two values to each other.
        /// </summary>
        [Description("The rc_min_vbv_use")]
        [DefaultValue(3)]
        public float? rc_min_vbv_use
        {
            get
            {
                return Float["rc_min_vbv_use"];
            }
            set
            {
                Float["rc_min_vbv_use"] = value;
            }
        }

        [Description("The ticks_per_frame")]
        [DefaultValue(1)]
        public int? ticks_per_frame
        {
            get
            {
                return Int["ticks_per_frame"];
            }
            set
            {
                Int["ticks_per_frame"] = value;
            }
        }

        /// <summary>
        /// Color primaries are held as a plain int under "color_primaries"; the enum type exists
        /// only at this property boundary.
        /// </summary>
        [Description("Color primaries")]
        [DefaultValue(2)]
        public color_primariesEnum? color_primaries
        {
            get
            {
                // The pattern matches only when the stored int? has a value, so an absent or null
                // entry reads back as null rather than as enum value 0. The cast does not check
                // that the number is a defined member, so a stored 99 comes back as
                // (color_primariesEnum)99.
                if (Int["color_primaries"] is int v)
                    return (color_primariesEnum)v;
                return null;
            }
            // Null maps to a null int?; any other value is stored as its underlying integer, so a
            // member whose value is 1 is stored as 1.
            set => Int["color_primaries"] = value is null ? (int?)null : (int)value;
        }

        /// <summary>
        /// Same int-backed enum pattern as color_primaries, keyed "color_trc": null in, null out;
        /// any other value round-trips through its integer.
        /// </summary>
        [Description("Color transfer characteristics")]
        [DefaultValue(2)]
        public color_trcEnum? color_trc
        {
            get
            {
                if (Int["color_trc"] is int v)
                    return (color_trcEnum)v;
                return null;
            }
            set => Int["color_trc"] = value is null ? (int?)null : (int)value;
        }

        /// <summary>
        /// Same int-backed enum pattern, keyed "colorspace".
        /// </summary>
        [Description("Color space")]
        [DefaultValue(2)]
        public colorspaceEnum? colorspace
        {
            get
            {
                if (Int["colorspace"] is int v)
                    return (colorspaceEnum)v;
                return null;
            }
            set => Int["colorspace"] = value is null ? (int?)null : (int)value;
        }

        /// <summary>
        /// Same pattern, keyed "color_range"; the annotated default 0 is not applied by the getter.
        /// </summary>
        [Description("Color range")]
        [DefaultValue(0)]
        public color_rangeEnum? color_range
        {
            get
            {
                if (Int["color_range"] is int v)
                    return (color_rangeEnum)v;
                return null;
            }
            set => Int["color_range"] = value is null ? (int?)null : (int)value;
        }

        /// <summary>
        /// Same int-backed enum pattern, keyed "chroma_sample_location".
        /// </summary>
        [Description("Chroma sample location")]
        [DefaultValue(0)]
        public chroma_sample_locationEnum? chroma_sample_location
        {
            get
            {
                if (Int["chroma_sample_location"] is int v)
                    return (chroma_sample_locationEnum)v;
                return null;
            }
            set => Int["chroma_sample_location"] = value is null ? (int?)null : (int)value;
        }

        /// <summary>
        /// Stored as given; 0 is only the annotated default and no lower or upper bound is enforced
        /// here.
        /// </summary>
        [Description("Set the number of slices, used in parallelized encoding")]
        [DefaultValue(0)]
        public int? slices
        {
            get
            {
                return Int["slices"];
            }
            set
            {
                Int["slices"] = value;
            }
        }

        /// <summary>
        /// thread_type is the only property here kept in the Flags store as text. Reads parse that
        /// text into the enum and writes render the enum back to text, both through FlagsConverter,
        /// so the two conversions must agree on the format.
        /// </summary>
        [Description("Select multithreading type")]
        [DefaultValue(null)]
        public thread_typeEnum? thread_type
        {
            get
            {
                return FlagsConverter.ParseAsFlags<thread_typeEnum>(Flags["thread_type"]);
            }
            set
            {
                Flags["thread_type"] = FlagsConverter.ToFlagsString(value);
            }
        }

        /// <summary>
        /// Bool-backed nullable, so three states reach the store: true, false and null.
        /// </summary>
        [Description("The side_data_only_packets")]
        [DefaultValue(true)]
        public bool? side_data_only_packets
        {
            get
            {
                return Bool["side_data_only_packets"];
            }
            set
            {
                Bool["side_data_only_packets"] = value;
            }
        }

        /// <summary>
        /// Same int-backed enum pattern as the color properties, keyed "field_order".
        /// </summary>
        [Description("Field order")]
        [DefaultValue(0)]
        public field_orderEnum? field_order
        {
            get
            {
                if (Int["field_order"] is int v)
                    return (field_orderEnum)v;
                return null;
            }
            set => Int["field_order"] = value is null ? (int?)null : (int)value;
        }

        /// <summary>
        /// Has no DefaultValue attribute, so anything reading attributes sees no default for this
        /// string option.
        /// </summary>
        [Description("Set information dump field separator")]
        public string dump_separator
        {
            get
            {
                return String["dump_separator"];
            }
            set
            {
                String["dump_separator"] = value;
            }
        }

        /// <summary>
        /// Int64-backed even though the annotated default equals int.MaxValue (2147483647), so
        /// larger pixel counts can still be stored.
        /// </summary>
        [Description("Maximum number of pixels")]
        [DefaultValue(2147483647)]
        public long? max_pixels
        {
            get
            {
                return Int64["max_pixels"];
            }
            set
            {
                Int64["max_pixels"] = value;
            }
        }

        /// <summary>
        /// Kept as one string; any string=string formatting is up to the caller, since nothing here
        /// splits or validates it.
        /// </summary>
        [Description("Add metadata [string=string]")]
        public string metadata
        {
            get
            {
                return String["metadata"];
            }
            set
            {
                String["metadata"] = value;
            }
        }

        [Description("Set stream filtergraph [filter_graph]")]
        public string filter
        {
            get
            {
                return String["filter"];
            }
            set
            {
                String["filter"] = value;
            }
        }

        [Description("Disposition")]
        public string disposition
        {
            get
            {
                return String["disposition"];
            }
            set
            {
                String["disposition"] = value;
            }
        }

        /// <summary>
        /// A string rather than a number, so forms such as "30000/1001" or an abbreviation pass
        /// through verbatim.
        /// </summary>
        [Description("Set frame rate (Hz value, fraction or abbreviation) [rate]")]
        public string r
        {
            get
            {
                return String["r"];
            }
            set
            {
                String["r"] = value;
            }
        }

        /// <summary>
        /// The only property whose key differs from its name: it reads and writes "s", so a value
        /// like "1280x720" is stored under "s". Changing that key changes which option is affected.
        /// </summary>
        [Description("Set frame size (WxH or abbreviation) [size]")]
        public string FrameSize
        {
            get
            {
                return String["s"];
            }
            set
            {
                String["s"] = value;
            }
        }

        /// <summary>
        /// Backed by Void, which yields a plain non-nullable bool: the option is a switch with no
        /// value of its own.
        /// </summary>
        [Description("Disable video")]
        public bool vn
        {
            get
            {
                return Void["vn"];
            }
            set
            {
                Void["vn"] = value;
            }
        }

        [Description("Set initial TimeCode value. [hh:mm:ss[:;.]ff]")]
        public string timecode
        {
            get
            {
                return String["timecode"];
            }
            set
            {
                String["timecode"] = value;
            }
        }

        /// <summary>
        /// The Description gives a range of 1 to 3, but the setter passes any int, including null,
        /// straight to the store.
        /// </summary>
        [Description("Select the pass number (1 to 3) [n]")]
        public int? pass
        {
            get
            {
                return Int["pass"];
            }
            set
            {
                Int["pass"] = value;
            }
        }

        /// <summary>
        /// Void-backed switch like vn, keyed "dn".
        /// </summary>
        [Description("Disable data")]
        public bool dn
        {
            get
            {
                return Void["dn"];
            }
            set
            {
                Void["dn"] = value;
            }
        }

        /// <summary>
        /// Int passthrough with no DefaultValue attribute.
        /// </summary>
        [Description("Copy or discard frames before start time")]
        public int? copypriorss
        {
            get
            {
                return Int["copypriorss"];
            }
            set
            {
                Int["copypriorss"] = value;
            }
        }

        /// <summary>
        /// Stored verbatim; the format name is not checked here.
        /// </summary>
        [Description("Set pixel format [format]")]
        public string pix_fmt
        {
            get
            {
                return String["pix_fmt"];
            }
            set
            {
                String["pix_fmt"] = value;
            }
        }

        /// <summary>
        /// Stored as one string; interval syntax is not parsed here.
        /// </summary>
        [Description("Rate control override for specific intervals [override]")]
        public string rc_override
        {
            get
            {
                return String["rc_override"];
            }
            set
            {
                String["rc_override"] = value;
            }
        }

        [Description("Select two pass log file name prefix [prefix]")]
        public string passlogfile
        {
            get
            {
                return String["passlogfile"];
            }
            set
            {
                String["passlogfile"] = value;
            }
        }

        /// <summary>
        /// Matrix coefficients are kept as a single string, with no count or value check here.
        /// </summary>
        [Description("Specify intra matrix coeffs [matrix]")]
        public string intra_matrix
        {
            get
            {
                return String["intra_matrix"];
            }
            set
            {
                String["intra_matrix"] = value;
            }
        }

        [Description("Specify inter matrix coeffs [matrix]")]
        public string inter_matrix
        {
            get
            {
                return String["inter_matrix"];
            }
            set
            {
                String["inter_matrix"] = value;
            }
        }

        /// <summary>
        /// Stored under its own key "chroma_intra_matrix", separate from "intra_matrix", despite
        /// the shared Description text.
        /// </summary>
        [Description("Specify intra matrix coeffs [matrix]")]
        public string chroma_intra_matrix
        {
            get
            {
                return String["chroma_intra_matrix"];
            }
            set
            {
                String["chroma_intra_matrix"] = value;
            }
        }

        /// <summary>
        /// The -1/0/1 meanings come from the Description; the setter accepts any int.
        /// </summary>
        [Description("Top=1/bottom=0/auto=-1 field first")]
        public int? top
        {
            get
            {
                return Int["top"];
            }
            set
            {
                Int["top"] = value;
            }
        }

        [Description("Force video tag/fourcc [fourcc/tag]")]
        public string vtag
        {
            get
            {
                return String["vtag"];
            }
            set
            {
                String["vtag"] = value;
            }
        }

        /// <summary>
        /// Void-backed switch like vn and dn, keyed "force_fps".
        /// </summary>
        [Description("Force the selected framerate, disable the best supported framerate selection")]
        public bool force_fps
        {
            get
            {
                return Void["force_fps"];
            }
            set
            {
                Void["force_fps"] = value;
            }
        }

        /// <summary>
        /// Stored as a single int? under "streamid".
        /// </summary>
        [Description("Set the value of an outfile streamid [streamIndex:value]")]
        public int? streamid
        {
            get
            {
                return Int["streamid"];
            }
            set
            {
                Int["streamid"] = value;
            }
        }

        /// <summary>
        /// Timestamps are kept as one string and passed through unparsed.
        /// </summary>
        [Description("Force key frames at specified timestamps [timestamps]")]
        public string force_key_frames
        {
            get
            {
                return String["force_key_frames"];
            }
            set
            {
                String["force_key_frames"] = value;
            }
        }

        /// <summary>
        /// The comma-separated list is kept as one string; nothing here splits it, so order and
        /// spelling pass through exactly as set.
        /// </summary>
        [Description("A comma-separated list of bitstream filters [bitstream_filters]")]
        public string bsf
        {
            get
            {
                return String["bsf"];
            }
            set
            {
                String["bsf"] = value;
            }
        }
    }
}
