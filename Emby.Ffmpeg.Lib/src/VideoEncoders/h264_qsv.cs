/*
 * Wraps the h264_qsv FFmpeg video encoder as a VideoEncoderBase subclass whose settings are typed,
 * nullable properties. The constructor passes the base a key, a description, capability flags, the
 * accepted hardware devices and pixel formats, and the static OptionDefinitions collection. Each
 * property then reads and writes the inherited Options store through its Int or Bool indexer under
 * a fixed string key. Enum-typed properties convert through int? in both directions. The static
 * arrays and the definition collection are shared by all instances, while option values pass only
 * through Options.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
	/// <summary>
	/// Exposes each encoder option as a nullable property stored in the shared Options collection
	/// under a string key. Enum options are stored as their int values.
	/// </summary>
	[Serializable]
	public sealed class h264_qsv : VideoEncoderBase
	{
        /// <summary>
        /// The two flags are OR-ed into one AvOptionFlags value, so a test for either VideoParam or
        /// Encoding finds it set.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;
        /// <summary>
        /// These hold the same text that the constructor passes as literals, so a change to one
        /// must be copied to the other to keep them equal.
        /// </summary>
        const string ConstKey = "h264_qsv";
        const string ConstDescription = "H.264 / AVC / MPEG-4 AVC / MPEG-4 part 10 (Intel Quick Sync Video acceleration)";
        /// <summary>
        /// Both capability flags are combined bitwise into one GeneralCaps value, and
        /// ThreadingCaps.None below declares no threading capability at all.
        /// </summary>
        const GeneralCaps ConstGeneralCaps = GeneralCaps.Truncated | GeneralCaps.OtherThreads;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Static readonly fixes only the reference. Changing an element alters the device list for
        /// every instance.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { HardwareDevice.Dxva2, HardwareDevice.Vaapi, HardwareDevice.Vdpau, HardwareDevice.VideoToolbox };
        /// <summary>
        /// Shared by every instance the same way as the device list, so elements must not be
        /// changed.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { new PixelFormat(ColorFormats.nv12, Endian.Unspecified), new PixelFormat(ColorFormats.qsv, Endian.Unspecified), new PixelFormat(ColorFormats.yuyv422, Endian.Unspecified), new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified), new PixelFormat(ColorFormats.y210, Endian.LittleEndian), new PixelFormat(ColorFormats.p010, Endian.LittleEndian) };
		/// <summary>
		/// The static arrays and the definition collection are initialized before this runs, so the
		/// base constructor never sees null for them.
		/// </summary>
		public h264_qsv() : base("h264_qsv", "H.264 / AVC / MPEG-4 AVC / MPEG-4 part 10 (Intel Quick Sync Video acceleration)", ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
		{}
		#region Options
		#region Global Options
		/// <summary>
		/// Built once per type from the base definitions followed by this encoder's own, then
		/// passed to every instance through the constructor.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
		#endregion
		#region Switches
		/// <summary>
		/// Numbers rise toward faster presets, from veryslow = 1 to veryfast = 7. The default 4 on
		/// the preset property is medium.
		/// </summary>
		public enum presetEnum {
			/// <summary>
			/// Members are declared from fastest to slowest, but only the assigned numbers are
			/// stored. Reordering the members changes nothing, while renumbering changes what every
			/// stored preset means. A stored number outside 1 to 7, such as 0, still casts to
			/// presetEnum and reads back as an unnamed value.
			/// </summary>
			[Description("The veryfast value")]
			veryfast = 7,
			[Description("The faster value")]
			faster = 6,
			[Description("The fast value")]
			fast = 5,
			[Description("The medium value")]
			medium = 4,
			[Description("The slow value")]
			slow = 3,
			[Description("The slower value")]
			slower = 2,
			[Description("The veryslow value")]
			veryslow = 1,
        }

		public enum int_ref_typeEnum {
			[Description("The none value")]
			none = 0,
			[Description("The vertical value")]
			vertical = 1,
			[Description("The horizontal value")]
			horizontal = 2,
        }

		/// <summary>
		/// unknown and auto share the value 0, so a stored 0 reads back as whichever name the
		/// runtime picks; compare by numeric value, not by name.
		/// </summary>
		public enum look_ahead_downsamplingEnum {
			[Description("The unknown value")]
			unknown = 0,
			[Description("The auto value")]
			auto = 0,
			[Description("The off value")]
			off = 1,
			[Description("The 2x value")]
			_2x = 2,
			/// <summary>
			/// A member name does not give its stored number, so no factor can be derived from the
			/// value: _4x stores 3, not 4.
			/// </summary>
			[Description("The 4x value")]
			_4x = 3,
        }

		/// <summary>
		/// Baseline, main and high carry the H.264 profile_idc numbers 66, 77 and 100. The default
		/// 0 on the profile property maps to unknown.
		/// </summary>
		public enum profileEnum {
			[Description("The unknown value")]
			unknown = 0,
			[Description("The baseline value")]
			baseline = 66,
			[Description("The main value")]
			main = 77,
			[Description("The high value")]
			high = 100,
        }

        #endregion
        #region Global Option Properties

        /// <summary>
        /// DefaultValueAttribute is metadata only and does not put 4 into Options. The getter
        /// returns whatever the collection holds for "async_depth", which is not necessarily 4,
        /// until a value is set.
        /// </summary>
        [Description("Maximum processing parallelism")]
        [DefaultValue(4)]
        public int? async_depth
        {
            // The string key, not the property name, selects the stored option. Renaming the
            // property leaves the key as it is, and renaming the key breaks the link to the stored
            // value.
            get => Options.Int["async_depth"];
            set => Options.Int["async_depth"] = value;
        }

        /// <summary>
        /// One unit is a tenth of a percent, so the default 1 is 0.1% and 5 would be 0.5%.
        /// </summary>
        [Description("Accuracy of the AVBR ratecontrol (unit of tenth of percent)")]
        [DefaultValue(1)]
        public int? avbr_accuracy
        {
            get => Options.Int["avbr_accuracy"];
            set => Options.Int["avbr_accuracy"] = value;
        }

        /// <summary>
        /// One unit is 100 frames, so the default 1 is 100 frames and 3 would be 300 frames.
        /// </summary>
        [Description("Convergence of the AVBR ratecontrol (unit of 100 frames)")]
        [DefaultValue(1)]
        public int? avbr_convergence
        {
            get => Options.Int["avbr_convergence"];
            set => Options.Int["avbr_convergence"] = value;
        }

        [Description("The preset")]
        [DefaultValue(4)]
        public presetEnum? preset
        {
            // Enum options go through int?, so null stays null, and setting presetEnum.slow stores
            // 3.
            get => (presetEnum?)Options.Int["preset"];
            set => Options.Int["preset"] = (int?)value;
        }

        [Description("Forcing I frames as IDR frames")]
        [DefaultValue(false)]
        public bool? forced_idr
        {
            get => Options.Bool["forced_idr"];
            set => Options.Bool["forced_idr"] = value;
        }

        /// <summary>
        /// DefaultValue(null) names no default, so null is a legitimate read value distinct from
        /// false. Callers should check HasValue before using Value.
        /// </summary>
        [Description("Enable low power mode(experimental: many limitations by mfx version, BRC modes, etc.)")]
        [DefaultValue(null)]
        public bool? low_power
        {
            get => Options.Bool["low_power"];
            set => Options.Bool["low_power"] = value;
        }

        /// <summary>
        /// This is typed int? and written through the Int indexer even though it is an on/off
        /// setting, so callers pass integers rather than booleans. The same holds for
        /// bitrate_limit, mbbrc, extbrc, adaptive_i and adaptive_b below.
        /// </summary>
        [Description("Enable rate distortion optimization")]
        [DefaultValue(-1)]
        public int? rdo
        {
            get => Options.Int["rdo"];
            set => Options.Int["rdo"] = value;
        }

        /// <summary>
        /// The unit is bytes, so a limit of 1 MiB is written as 1048576.
        /// </summary>
        [Description("Maximum encoded frame size in bytes")]
        [DefaultValue(-1)]
        public int? max_frame_size
        {
            get => Options.Int["max_frame_size"];
            set => Options.Int["max_frame_size"] = value;
        }

        /// <summary>
        /// The I-frame and P-frame limits use their own keys, separate from max_frame_size. Setting
        /// one leaves the others as they were.
        /// </summary>
        [Description("Maximum encoded I frame size in bytes")]
        [DefaultValue(-1)]
        public int? max_frame_size_i
        {
            get => Options.Int["max_frame_size_i"];
            set => Options.Int["max_frame_size_i"] = value;
        }

        [Description("Maximum encoded P frame size in bytes")]
        [DefaultValue(-1)]
        public int? max_frame_size_p
        {
            get => Options.Int["max_frame_size_p"];
            set => Options.Int["max_frame_size_p"] = value;
        }

        /// <summary>
        /// This is also in bytes. For example, 1500 asks for slices of at most 1500 bytes.
        /// </summary>
        [Description("Maximum encoded slice size in bytes")]
        [DefaultValue(-1)]
        public int? max_slice_size
        {
            get => Options.Int["max_slice_size"];
            set => Options.Int["max_slice_size"] = value;
        }

        [Description("Toggle bitrate limitations")]
        [DefaultValue(-1)]
        public int? bitrate_limit
        {
            get => Options.Int["bitrate_limit"];
            set => Options.Int["bitrate_limit"] = value;
        }

        [Description("MB level bitrate control")]
        [DefaultValue(-1)]
        public int? mbbrc
        {
            get => Options.Int["mbbrc"];
            set => Options.Int["mbbrc"] = value;
        }

        [Description("Extended bitrate control")]
        [DefaultValue(-1)]
        public int? extbrc
        {
            get => Options.Int["extbrc"];
            set => Options.Int["extbrc"] = value;
        }

        [Description("Adaptive I-frame placement")]
        [DefaultValue(-1)]
        public int? adaptive_i
        {
            get => Options.Int["adaptive_i"];
            set => Options.Int["adaptive_i"] = value;
        }

        [Description("Adaptive B-frame placement")]
        [DefaultValue(-1)]
        public int? adaptive_b
        {
            get => Options.Int["adaptive_b"];
            set => Options.Int["adaptive_b"] = value;
        }

        /// <summary>
        /// The value 2 needs the B-frame count set to 0, as the description says.
        /// </summary>
        [Description("Enable P-pyramid: 0-default 1-simple 2-pyramid(bf need to be set to 0).")]
        [DefaultValue(0)]
        public int? p_strategy
        {
            get => Options.Int["p_strategy"];
            set => Options.Int["p_strategy"] = value;
        }

        [Description("Strategy to choose between I/P/B-frames")]
        [DefaultValue(-1)]
        public int? b_strategy
        {
            get => Options.Int["b_strategy"];
            set => Options.Int["b_strategy"] = value;
        }

        /// <summary>
        /// The setter does not enforce the 0 to 2 range given in the description, so a value such
        /// as 3 is handed to Options.Int unchanged.
        /// </summary>
        [Description("This option disable deblocking. It has value in range 0~2.")]
        [DefaultValue(0)]
        public int? dblk_idc
        {
            get => Options.Int["dblk_idc"];
            set => Options.Int["dblk_idc"] = value;
        }

        [Description("Allow to strictly obey avg frame size")]
        [DefaultValue(null)]
        public bool? low_delay_brc
        {
            get => Options.Bool["low_delay_brc"];
            set => Options.Bool["low_delay_brc"] = value;
        }

        /// <summary>
        /// Each quantizer bound is its own key, and nothing in these properties keeps a minimum at
        /// or below its maximum. Setting min_qp_i to 40 and max_qp_i to 30 writes both values
        /// unchanged.
        /// </summary>
        [Description("Maximum video quantizer scale for I frame")]
        [DefaultValue(-1)]
        public int? max_qp_i
        {
            get => Options.Int["max_qp_i"];
            set => Options.Int["max_qp_i"] = value;
        }

        [Description("Minimum video quantizer scale for I frame")]
        [DefaultValue(-1)]
        public int? min_qp_i
        {
            get => Options.Int["min_qp_i"];
            set => Options.Int["min_qp_i"] = value;
        }

        [Description("Maximum video quantizer scale for P frame")]
        [DefaultValue(-1)]
        public int? max_qp_p
        {
            get => Options.Int["max_qp_p"];
            set => Options.Int["max_qp_p"] = value;
        }

        [Description("Minimum video quantizer scale for P frame")]
        [DefaultValue(-1)]
        public int? min_qp_p
        {
            get => Options.Int["min_qp_p"];
            set => Options.Int["min_qp_p"] = value;
        }

        [Description("Maximum video quantizer scale for B frame")]
        [DefaultValue(-1)]
        public int? max_qp_b
        {
            get => Options.Int["max_qp_b"];
            set => Options.Int["max_qp_b"] = value;
        }

        [Description("Minimum video quantizer scale for B frame")]
        [DefaultValue(-1)]
        public int? min_qp_b
        {
            get => Options.Int["min_qp_b"];
            set => Options.Int["min_qp_b"] = value;
        }

        [Description("Enable CAVLC")]
        [DefaultValue(false)]
        public bool? cavlc
        {
            get => Options.Bool["cavlc"];
            set => Options.Bool["cavlc"] = value;
        }

        [Description("Use the video conferencing mode ratecontrol")]
        [DefaultValue(false)]
        public bool? vcm
        {
            get => Options.Bool["vcm"];
            set => Options.Bool["vcm"] = value;
        }

        [Description("Distance (in I-frames) between IDR frames")]
        [DefaultValue(0)]
        public int? idr_interval
        {
            get => Options.Int["idr_interval"];
            set => Options.Int["idr_interval"] = value;
        }

        [Description("Insert picture timing SEI with pic_struct_syntax element")]
        [DefaultValue(true)]
        public bool? pic_timing_sei
        {
            get => Options.Bool["pic_timing_sei"];
            set => Options.Bool["pic_timing_sei"] = value;
        }

        [Description("Put all the SEI messages into one NALU")]
        [DefaultValue(-1)]
        public int? single_sei_nal_unit
        {
            get => Options.Int["single_sei_nal_unit"];
            set => Options.Int["single_sei_nal_unit"] = value;
        }

        [Description("Maximum number of frames buffered in the DPB")]
        [DefaultValue(0)]
        public int? max_dec_frame_buffering
        {
            get => Options.Int["max_dec_frame_buffering"];
            set => Options.Int["max_dec_frame_buffering"] = value;
        }

        [Description("Use VBR algorithm with look ahead")]
        [DefaultValue(false)]
        public bool? look_ahead
        {
            get => Options.Bool["look_ahead"];
            set => Options.Bool["look_ahead"] = value;
        }

        /// <summary>
        /// The depth is counted in frames, so 40 asks for a 40-frame window. The property does not
        /// tie this to look_ahead, which is a separate Bool key.
        /// </summary>
        [Description("Depth of look ahead in number frames")]
        [DefaultValue(0)]
        public int? look_ahead_depth
        {
            get => Options.Int["look_ahead_depth"];
            set => Options.Int["look_ahead_depth"] = value;
        }

        [Description("Downscaling factor for the frames saved for the lookahead analysis")]
        [DefaultValue(0)]
        public look_ahead_downsamplingEnum? look_ahead_downsampling
        {
            // Stored as the enum's int value, so off is stored as 1 and _4x as 3.
            get => (look_ahead_downsamplingEnum?)Options.Int["look_ahead_downsampling"];
            set => Options.Int["look_ahead_downsampling"] = (int?)value;
        }

        [Description("Intra refresh type. B frames should be set to 0.")]
        [DefaultValue(-1)]
        public int_ref_typeEnum? int_ref_type
        {
            // The cast is unchecked. The DefaultValue of -1 has no matching member, so a stored -1
            // reads back as (int_ref_typeEnum)(-1) rather than none, vertical or horizontal.
            get => (int_ref_typeEnum?)Options.Int["int_ref_type"];
            set => Options.Int["int_ref_type"] = (int?)value;
        }

        [Description("Number of frames in the intra refresh cycle")]
        [DefaultValue(-1)]
        public int? int_ref_cycle_size
        {
            get => Options.Int["int_ref_cycle_size"];
            set => Options.Int["int_ref_cycle_size"] = value;
        }

        [Description("QP difference for the refresh MBs")]
        [DefaultValue(-32768)]
        public int? int_ref_qp_delta
        {
            get => Options.Int["int_ref_qp_delta"];
            set => Options.Int["int_ref_qp_delta"] = value;
        }

        [Description("Insert recovery point SEI messages")]
        [DefaultValue(-1)]
        public int? recovery_point_sei
        {
            get => Options.Int["recovery_point_sei"];
            set => Options.Int["recovery_point_sei"] = value;
        }

        [Description("Distance between the beginnings of the intra-refresh cycles in frames")]
        [DefaultValue(-1)]
        public int? int_ref_cycle_dist
        {
            get => Options.Int["int_ref_cycle_dist"];
            set => Options.Int["int_ref_cycle_dist"] = value;
        }

        [Description("The profile")]
        [DefaultValue(0)]
        public profileEnum? profile
        {
            // Writing profileEnum.high stores 100, the raw profile number, not a member index.
            get => (profileEnum?)Options.Int["profile"];
            set => Options.Int["profile"] = (int?)value;
        }

        /// <summary>
        /// The true in the attribute does not set anything. The getter returns only what Options
        /// holds under "a53cc", so captions depend on a value actually being stored.
        /// </summary>
        [Description("Use A53 Closed Captions (if available)")]
        [DefaultValue(true)]
        public bool? a53cc
        {
            get => Options.Bool["a53cc"];
            set => Options.Bool["a53cc"] = value;
        }

        [Description("Insert the Access Unit Delimiter NAL")]
        [DefaultValue(false)]
        public bool? aud
        {
            get => Options.Bool["aud"];
            set => Options.Bool["aud"] = value;
        }

        [Description("Repeat pps for every frame")]
        [DefaultValue(false)]
        public bool? repeat_pps
        {
            // Each toggle has its own key, so setting repeat_pps leaves aud and a53cc untouched,
            // and the reverse.
            get => Options.Bool["repeat_pps"];
            set => Options.Bool["repeat_pps"] = value;
        }

		#endregion
		#endregion
	}
}
