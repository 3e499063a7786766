/*
 * Declares a hardware HEVC video encoder to the surrounding option framework and gives typed
 * access to its settings. Fixed capability values and a static table of option definitions go to
 * the VideoEncoderBase constructor: the key, description, general and threading caps, hardware
 * devices and pixel formats. Each public property then reads or writes one entry of the base's
 * Options store through the Int, Bool or String indexer, using the same key string as its
 * definition. Enum-typed properties keep their value as a plain integer in that store and convert
 * it on every access, so the stored values are the enums' explicit numbers.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Types;
using FFmpegEnums = Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Declares no instance fields of its own. Every setting lives in the inherited Options store,
    /// which the properties below reach by key.
    /// </summary>
    [global::System.Serializable]
    public sealed class hevc_qsv : VideoEncoderBase
    {
        /// <summary>
        /// Flag set shared by every option definition in the table, so each entry is tagged as both
        /// a video parameter and an encoding option. Changing it reclassifies all options at once,
        /// and an option that needs different flags must be given its own value instead of this
        /// constant.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;
        /// <summary>
        /// The new modifier hides inherited members of the same name. These values reach the base
        /// class only because the constructor passes them explicitly, so renaming or dropping one
        /// here also means changing that argument list.
        /// </summary>
        new const string ConstKey = "hevc_qsv";
        new const string ConstDescription = "HEVC (Intel Quick Sync Video acceleration)";
        /// <summary>
        /// The capabilities are combined bitwise, so both DR1 and EncoderFlush are set. To add a
        /// capability, OR in another flag rather than replacing the value.
        /// </summary>
        new const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.EncoderFlush;
        new const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Hardware device types passed to the base in this order. Static readonly fixes the array
        /// reference but not its elements, and every instance hands the base this same array
        /// object.
        /// </summary>
        static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { HardwareDevice.Vaapi, HardwareDevice.Qsv, HardwareDevice.D3D11VA, HardwareDevice.Dxva2 };
        /// <summary>
        /// The only pixel format listed is the qsv colour format with unspecified endianness. No
        /// other formats are declared for this encoder here.
        /// </summary>
        static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { new PixelFormat(ColorFormats.qsv, Endian.Unspecified) };

        /// <summary>
        /// Static initialisation finishes before the first instance constructor runs, so
        /// OptionDefinitions is already built when it is passed to the base. Every instance passes
        /// the same collection object, because the get-only auto-property always returns the one
        /// instance its initializer created.
        /// </summary>
        public hevc_qsv()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each OptionDefInt takes a name, description, default, flags, minimum and maximum; for
        /// example, async_depth defaults to 4 and accepts 1 up to int.MaxValue. OptionDefEnum
        /// entries that name only type: leave min and max to the constructor's optional parameters,
        /// while idr_interval, load_plugin and int_ref_type give explicit bounds before the enum
        /// type. low_power, low_delay_brc and load_plugins get a null default. The names here must
        /// match the keys the properties use, so renaming one side alone breaks the pairing.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("async_depth", "Maximum processing parallelism", 4, ConstFlags1, 1, int.MaxValue),
            new OptionDefInt("avbr_accuracy", "Accuracy of the AVBR ratecontrol (unit of tenth of percent)", 1, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("avbr_convergence", "Convergence of the AVBR ratecontrol (unit of 100 frames)", 1, ConstFlags1, 0, int.MaxValue),
            new OptionDefEnum("preset", "The preset", 4, ConstFlags1, type: typeof(presetEnum)),
            new OptionDefBool("forced_idr", "Forcing I frames as IDR frames", false, ConstFlags1),
            new OptionDefBool("low_power", "Enable low power mode(experimental: many limitations by mfx version, BRC modes, etc.)", null, ConstFlags1),
            new OptionDefInt("rdo", "Enable rate distortion optimization", -1, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("max_frame_size", "Maximum encoded frame size in bytes", -1, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("max_frame_size_i", "Maximum encoded I frame size in bytes", -1, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("max_frame_size_p", "Maximum encoded P frame size in bytes", -1, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("max_slice_size", "Maximum encoded slice size in bytes", -1, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("mbbrc", "MB level bitrate control", -1, ConstFlags1, -1, 1),
            new OptionDefInt("extbrc", "Extended bitrate control", -1, ConstFlags1, -1, 1),
            new OptionDefInt("p_strategy", "Enable P-pyramid: 0-default 1-simple 2-pyramid(bf need to be set to 0).", 0, ConstFlags1, 0, 2),
            new OptionDefInt("b_strategy", "Strategy to choose between I/P/B-frames", -1, ConstFlags1, -1, 1),
            new OptionDefInt("dblk_idc", "This option disable deblocking. It has value in range 0~2.", 0, ConstFlags1, 0, 2),
            new OptionDefBool("low_delay_brc", "Allow to strictly obey avg frame size", null, ConstFlags1),
            new OptionDefInt("max_qp_i", "Maximum video quantizer scale for I frame", -1, ConstFlags1, -1, 51),
            new OptionDefInt("min_qp_i", "Minimum video quantizer scale for I frame", -1, ConstFlags1, -1, 51),
            new OptionDefInt("max_qp_p", "Maximum video quantizer scale for P frame", -1, ConstFlags1, -1, 51),
            new OptionDefInt("min_qp_p", "Minimum video quantizer scale for P frame", -1, ConstFlags1, -1, 51),
            new OptionDefInt("max_qp_b", "Maximum video quantizer scale for B frame", -1, ConstFlags1, -1, 51),
            new OptionDefInt("min_qp_b", "Minimum video quantizer scale for B frame", -1, ConstFlags1, -1, 51),
            new OptionDefEnum("idr_interval", "Distance (in I-frames) between IDR frames", 0, ConstFlags1, -1, int.MaxValue, typeof(idr_intervalEnum)),
            new OptionDefEnum("load_plugin", "A user plugin to load in an internal session", 2, ConstFlags1, 0, int.MaxValue, typeof(load_pluginEnum)),
            new OptionDefString("load_plugins", "A :-separate list of hexadecimal plugin UIDs to load in an internal session", null, ConstFlags1),
            new OptionDefInt("look_ahead_depth", "Depth of look ahead in number frames, available when extbrc option is enabled", 0, ConstFlags1, 0, 100),
            new OptionDefEnum("profile", "The profile", 0, ConstFlags1, type: typeof(profileEnum)),
            new OptionDefBool("gpb", "1: GPB (generalized P/B frame); 0: regular P frame", true, ConstFlags1),
            new OptionDefInt("tile_cols", "Number of columns for tiled encoding", 0, ConstFlags1, 1, int.MaxValue),
            new OptionDefInt("tile_rows", "Number of rows for tiled encoding", 0, ConstFlags1, 1, int.MaxValue),
            new OptionDefInt("recovery_point_sei", "Insert recovery point SEI messages", -1, ConstFlags1, 0, 1),
            new OptionDefBool("aud", "Insert the Access Unit Delimiter NAL", false, ConstFlags1),
            new OptionDefBool("pic_timing_sei", "Insert picture timing SEI with pic_struct_syntax element", true, ConstFlags1),
            new OptionDefInt("transform_skip", "Turn this option ON to enable transformskip", -1, ConstFlags1, 0, 1),
            new OptionDefEnum("int_ref_type", "Intra refresh type. B frames should be set to 0", -1, ConstFlags1, 0, 2, typeof(int_ref_typeEnum)),
            new OptionDefInt("int_ref_cycle_size", "Number of frames in the intra refresh cycle", -1, ConstFlags1, -1, int.MaxValue),
            new OptionDefInt("int_ref_qp_delta", "QP difference for the refresh MBs", -32768, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefInt("int_ref_cycle_dist", "Distance between the beginnings of the intra-refresh cycles in frames", -1, ConstFlags1, -1, int.MaxValue),
        };

        /// <summary>
        /// DefaultValue only records 4 as metadata for designers and serializers. It assigns
        /// nothing, so the value actually in effect comes from the Options store.
        /// </summary>
        [System.ComponentModel.Description("Maximum processing parallelism")]
        [System.ComponentModel.DefaultValue(4)]
        public int? async_depth
        {
            // Reads through the base's Int indexer with the definition's key. What comes back for
            // an option that was never set depends on that indexer, not on this class.
            get { return this.Options.Int["async_depth"]; }
            // The value, including null, goes straight to the indexer. This setter does not check
            // the definition's range of 1 to int.MaxValue.
            set { this.Options.Int["async_depth"] = value; }
        }

        /// <summary>
        /// The value is in tenths of a percent, so 1 means 0.1 percent and 25 means 2.5 percent.
        /// </summary>
        [System.ComponentModel.Description("Accuracy of the AVBR ratecontrol (unit of tenth of percent)")]
        [System.ComponentModel.DefaultValue(1)]
        public int? avbr_accuracy
        {
            get { return this.Options.Int["avbr_accuracy"]; }
            set { this.Options.Int["avbr_accuracy"] = value; }
        }

        /// <summary>
        /// The value is in units of 100 frames, so the default 1 corresponds to 100 frames and 5 to
        /// 500.
        /// </summary>
        [System.ComponentModel.Description("Convergence of the AVBR ratecontrol (unit of 100 frames)")]
        [System.ComponentModel.DefaultValue(1)]
        public int? avbr_convergence
        {
            get { return this.Options.Int["avbr_convergence"]; }
            set { this.Options.Int["avbr_convergence"] = value; }
        }

        /// <summary>
        /// Lower numbers mean slower presets: presetEnum runs from veryslow = 1 to veryfast = 7,
        /// and the default 4 is medium.
        /// </summary>
        [System.ComponentModel.Description("The preset")]
        [System.ComponentModel.DefaultValue(4)]
        public presetEnum? preset
        {
            // The nullable cast keeps null as null and converts any other stored integer without
            // checking it. A stored 9 therefore reads back as an unnamed presetEnum value rather
            // than failing.
            get { return (presetEnum?)this.Options.Int["preset"]; }
            // Stores the enum's numeric value; for example, presetEnum.slow is written as 3.
            // Renumbering presetEnum would change what gets stored.
            set { this.Options.Int["preset"] = (int?)value; }
        }

        [System.ComponentModel.Description("Forcing I frames as IDR frames")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? forced_idr
        {
            get { return this.Options.Bool["forced_idr"]; }
            set { this.Options.Bool["forced_idr"] = value; }
        }

        /// <summary>
        /// The default is null rather than false, so until it is set this option carries no boolean
        /// value, unlike forced_idr, whose definition default is false.
        /// </summary>
        [System.ComponentModel.Description("Enable low power mode(experimental: many limitations by mfx version, BRC modes, etc.)")]
        [System.ComponentModel.DefaultValue(null)]
        public bool? low_power
        {
            get { return this.Options.Bool["low_power"]; }
            set { this.Options.Bool["low_power"] = value; }
        }

        [System.ComponentModel.Description("Enable rate distortion optimization")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? rdo
        {
            get { return this.Options.Int["rdo"]; }
            set { this.Options.Int["rdo"] = value; }
        }

        /// <summary>
        /// These byte limits share one pattern in the table: max_frame_size, max_frame_size_i,
        /// max_frame_size_p and max_slice_size all default to -1 with a minimum of 0.
        /// </summary>
        [System.ComponentModel.Description("Maximum encoded frame size in bytes")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? max_frame_size
        {
            get { return this.Options.Int["max_frame_size"]; }
            set { this.Options.Int["max_frame_size"] = value; }
        }

        [System.ComponentModel.Description("Maximum encoded I frame size in bytes")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? max_frame_size_i
        {
            get { return this.Options.Int["max_frame_size_i"]; }
            set { this.Options.Int["max_frame_size_i"] = value; }
        }

        [System.ComponentModel.Description("Maximum encoded P frame size in bytes")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? max_frame_size_p
        {
            get { return this.Options.Int["max_frame_size_p"]; }
            set { this.Options.Int["max_frame_size_p"] = value; }
        }

        [System.ComponentModel.Description("Maximum encoded slice size in bytes")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? max_slice_size
        {
            get { return this.Options.Int["max_slice_size"]; }
            set { this.Options.Int["max_slice_size"] = value; }
        }

        /// <summary>
        /// The definition table allows only -1, 0 and 1 for both mbbrc and extbrc, with -1 as the
        /// default.
        /// </summary>
        [System.ComponentModel.Description("MB level bitrate control")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? mbbrc
        {
            get { return this.Options.Int["mbbrc"]; }
            set { this.Options.Int["mbbrc"] = value; }
        }

        [System.ComponentModel.Description("Extended bitrate control")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? extbrc
        {
            get { return this.Options.Int["extbrc"]; }
            set { this.Options.Int["extbrc"] = value; }
        }

        /// <summary>
        /// The range is 0 to 2 (0 default, 1 simple, 2 pyramid). The description's requirement that
        /// B-frames be 0 for pyramid is not checked by this property.
        /// </summary>
        [System.ComponentModel.Description("Enable P-pyramid: 0-default 1-simple 2-pyramid(bf need to be set to 0).")]
        [System.ComponentModel.DefaultValue(0)]
        public int? p_strategy
        {
            get { return this.Options.Int["p_strategy"]; }
            set { this.Options.Int["p_strategy"] = value; }
        }

        [System.ComponentModel.Description("Strategy to choose between I/P/B-frames")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? b_strategy
        {
            get { return this.Options.Int["b_strategy"]; }
            set { this.Options.Int["b_strategy"] = value; }
        }

        /// <summary>
        /// The definition limits this to 0 through 2 with default 0, and the setter passes any
        /// integer on unchanged.
        /// </summary>
        [System.ComponentModel.Description("This option disable deblocking. It has value in range 0~2.")]
        [System.ComponentModel.DefaultValue(0)]
        public int? dblk_idc
        {
            get { return this.Options.Int["dblk_idc"]; }
            set { this.Options.Int["dblk_idc"] = value; }
        }

        /// <summary>
        /// Like low_power, this defaults to null, so it stays unset until assigned.
        /// </summary>
        [System.ComponentModel.Description("Allow to strictly obey avg frame size")]
        [System.ComponentModel.DefaultValue(null)]
        public bool? low_delay_brc
        {
            get { return this.Options.Bool["low_delay_brc"]; }
            set { this.Options.Bool["low_delay_brc"] = value; }
        }

        /// <summary>
        /// All six QP bounds (maximum and minimum for I, P and B frames) allow -1 through 51 with
        /// default -1. Nothing here keeps a minimum below its matching maximum.
        /// </summary>
        [System.ComponentModel.Description("Maximum video quantizer scale for I frame")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? max_qp_i
        {
            get { return this.Options.Int["max_qp_i"]; }
            set { this.Options.Int["max_qp_i"] = value; }
        }

        [System.ComponentModel.Description("Minimum video quantizer scale for I frame")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? min_qp_i
        {
            get { return this.Options.Int["min_qp_i"]; }
            set { this.Options.Int["min_qp_i"] = value; }
        }

        [System.ComponentModel.Description("Maximum video quantizer scale for P frame")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? max_qp_p
        {
            get { return this.Options.Int["max_qp_p"]; }
            set { this.Options.Int["max_qp_p"] = value; }
        }

        [System.ComponentModel.Description("Minimum video quantizer scale for P frame")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? min_qp_p
        {
            get { return this.Options.Int["min_qp_p"]; }
            set { this.Options.Int["min_qp_p"] = value; }
        }

        [System.ComponentModel.Description("Maximum video quantizer scale for B frame")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? max_qp_b
        {
            get { return this.Options.Int["max_qp_b"]; }
            set { this.Options.Int["max_qp_b"] = value; }
        }

        [System.ComponentModel.Description("Minimum video quantizer scale for B frame")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? min_qp_b
        {
            get { return this.Options.Int["min_qp_b"]; }
            set { this.Options.Int["min_qp_b"] = value; }
        }

        /// <summary>
        /// idr_intervalEnum names only begin_only = -1. The table allows -1 to int.MaxValue, so
        /// other distances are stored as plain integers and read back as unnamed enum values, such
        /// as (idr_intervalEnum)3.
        /// </summary>
        [System.ComponentModel.Description("Distance (in I-frames) between IDR frames")]
        [System.ComponentModel.DefaultValue(0)]
        public idr_intervalEnum? idr_interval
        {
            get { return (idr_intervalEnum?)this.Options.Int["idr_interval"]; }
            set { this.Options.Int["idr_interval"] = (int?)value; }
        }

        /// <summary>
        /// The default 2 is load_pluginEnum.hevc_hw; 0 is none and 1 is hevc_sw.
        /// </summary>
        [System.ComponentModel.Description("A user plugin to load in an internal session")]
        [System.ComponentModel.DefaultValue(2)]
        public load_pluginEnum? load_plugin
        {
            get { return (load_pluginEnum?)this.Options.Int["load_plugin"]; }
            set { this.Options.Int["load_plugin"] = (int?)value; }
        }

        /// <summary>
        /// Stored verbatim through the String indexer. The colon-separated list is not split or
        /// validated in this class.
        /// </summary>
        [System.ComponentModel.Description("A :-separate list of hexadecimal plugin UIDs to load in an internal session")]
        [System.ComponentModel.DefaultValue(null)]
        public string load_plugins
        {
            get { return this.Options.String["load_plugins"]; }
            set { this.Options.String["load_plugins"] = value; }
        }

        /// <summary>
        /// The table allows 0 to 100 frames. The description ties this to extbrc, but the setter
        /// does not look at extbrc.
        /// </summary>
        [System.ComponentModel.Description("Depth of look ahead in number frames, available when extbrc option is enabled")]
        [System.ComponentModel.DefaultValue(0)]
        public int? look_ahead_depth
        {
            get { return this.Options.Int["look_ahead_depth"]; }
            set { this.Options.Int["look_ahead_depth"] = value; }
        }

        /// <summary>
        /// The default 0 is profileEnum.unknown. Profiles are stored by their explicit numbers, and
        /// scc is 9 rather than 5, so numbers cannot be inferred from declaration order.
        /// </summary>
        [System.ComponentModel.Description("The profile")]
        [System.ComponentModel.DefaultValue(0)]
        public profileEnum? profile
        {
            get { return (profileEnum?)this.Options.Int["profile"]; }
            set { this.Options.Int["profile"] = (int?)value; }
        }

        /// <summary>
        /// The default is true; per the description, true selects GPB and false selects regular P
        /// frames.
        /// </summary>
        [System.ComponentModel.Description("1: GPB (generalized P/B frame); 0: regular P frame")]
        [System.ComponentModel.DefaultValue(true)]
        public bool? gpb
        {
            get { return this.Options.Bool["gpb"]; }
            set { this.Options.Bool["gpb"] = value; }
        }

        /// <summary>
        /// tile_cols and tile_rows both default to 0 in the table with a minimum of 1, and these
        /// setters pass values through without checking.
        /// </summary>
        [System.ComponentModel.Description("Number of columns for tiled encoding")]
        [System.ComponentModel.DefaultValue(0)]
        public int? tile_cols
        {
            get { return this.Options.Int["tile_cols"]; }
            set { this.Options.Int["tile_cols"] = value; }
        }

        [System.ComponentModel.Description("Number of rows for tiled encoding")]
        [System.ComponentModel.DefaultValue(0)]
        public int? tile_rows
        {
            get { return this.Options.Int["tile_rows"]; }
            set { this.Options.Int["tile_rows"] = value; }
        }

        /// <summary>
        /// The table allows 0 or 1 here with a default of -1; transform_skip below follows the same
        /// pattern.
        /// </summary>
        [System.ComponentModel.Description("Insert recovery point SEI messages")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? recovery_point_sei
        {
            get { return this.Options.Int["recovery_point_sei"]; }
            set { this.Options.Int["recovery_point_sei"] = value; }
        }

        [System.ComponentModel.Description("Insert the Access Unit Delimiter NAL")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? aud
        {
            get { return this.Options.Bool["aud"]; }
            set { this.Options.Bool["aud"] = value; }
        }

        /// <summary>
        /// Defaults to true, unlike aud above, which defaults to false.
        /// </summary>
        [System.ComponentModel.Description("Insert picture timing SEI with pic_struct_syntax element")]
        [System.ComponentModel.DefaultValue(true)]
        public bool? pic_timing_sei
        {
            get { return this.Options.Bool["pic_timing_sei"]; }
            set { this.Options.Bool["pic_timing_sei"] = value; }
        }

        [System.ComponentModel.Description("Turn this option ON to enable transformskip")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? transform_skip
        {
            get { return this.Options.Int["transform_skip"]; }
            set { this.Options.Int["transform_skip"] = value; }
        }

        /// <summary>
        /// The default -1 matches no int_ref_typeEnum member. The named values 0 none, 1 vertical
        /// and 2 horizontal fill the table's 0 to 2 range, so a stored -1 reads back as an unnamed
        /// value.
        /// </summary>
        [System.ComponentModel.Description("Intra refresh type. B frames should be set to 0")]
        [System.ComponentModel.DefaultValue(-1)]
        public int_ref_typeEnum? int_ref_type
        {
            get { return (int_ref_typeEnum?)this.Options.Int["int_ref_type"]; }
            set { this.Options.Int["int_ref_type"] = (int?)value; }
        }

        [System.ComponentModel.Description("Number of frames in the intra refresh cycle")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? int_ref_cycle_size
        {
            get { return this.Options.Int["int_ref_cycle_size"]; }
            set { this.Options.Int["int_ref_cycle_size"] = value; }
        }

        /// <summary>
        /// The table allows the full int range for this option and defaults it to -32768. It is the
        /// only intra-refresh option without a -1 default.
        /// </summary>
        [System.ComponentModel.Description("QP difference for the refresh MBs")]
        [System.ComponentModel.DefaultValue(-32768)]
        public int? int_ref_qp_delta
        {
            get { return this.Options.Int["int_ref_qp_delta"]; }
            set { this.Options.Int["int_ref_qp_delta"] = value; }
        }

        /// <summary>
        /// Like int_ref_cycle_size, this accepts -1 through int.MaxValue and defaults to -1.
        /// </summary>
        [System.ComponentModel.Description("Distance between the beginnings of the intra-refresh cycles in frames")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? int_ref_cycle_dist
        {
            get { return this.Options.Int["int_ref_cycle_dist"]; }
            set { this.Options.Int["int_ref_cycle_dist"] = value; }
        }

        /// <summary>
        /// Exists only to give -1 a name. The idr_interval property still carries any integer
        /// through this type.
        /// </summary>
        public enum idr_intervalEnum
        {
            [System.ComponentModel.Description("Output an IDR-frame only at the beginning of the stream")]
            begin_only = -1,
        }

        public enum int_ref_typeEnum
        {
            [System.ComponentModel.Description("The none value")] none = 0,
            [System.ComponentModel.Description("The vertical value")] vertical = 1,
            [System.ComponentModel.Description("The horizontal value")] horizontal = 2,
        }

        /// <summary>
        /// The load_plugin property stores these numbers. hevc_hw = 2 is the table default.
        /// </summary>
        public enum load_pluginEnum
        {
            [System.ComponentModel.Description("The none value")] none = 0,
            [System.ComponentModel.Description("The hevc_sw value")] hevc_sw = 1,
            [System.ComponentModel.Description("The hevc_hw value")] hevc_hw = 2,
        }

        /// <summary>
        /// Declared from fastest to slowest, but only the explicit numbers are stored, so the
        /// declaration order has no effect on stored values.
        /// </summary>
        public enum presetEnum
        {
            [System.ComponentModel.Description("The veryfast value")] veryfast = 7,
            [System.ComponentModel.Description("The faster value")] faster = 6,
            [System.ComponentModel.Description("The fast value")] fast = 5,
            [System.ComponentModel.Description("The medium value")] medium = 4,
            [System.ComponentModel.Description("The slow value")] slow = 3,
            [System.ComponentModel.Description("The slower value")] slower = 2,
            [System.ComponentModel.Description("The veryslow value")] veryslow = 1,
        }

        public enum profileEnum
        {
            [System.ComponentModel.Description("The unknown value")] unknown = 0,
            [System.ComponentModel.Description("The main value")] main = 1,
            [System.ComponentModel.Description("The main10 value")] main10 = 2,
            [System.ComponentModel.Description("The mainsp value")] mainsp = 3,
            [System.ComponentModel.Description("The rext value")] rext = 4,
            /// <summary>
            /// Stored as 9, not the next number after rext. New members need explicit values too.
            /// </summary>
            [System.ComponentModel.Description("The scc value")] scc = 9,
        }
    }
}
