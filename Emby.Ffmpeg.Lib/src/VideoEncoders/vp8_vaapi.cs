/*
 * Describes the VAAPI VP8 encoder to the ffmpeg model layer. The constant key, description,
 * capability flags, one VAAPI device, one VAAPI pixel format and six option definitions are passed
 * to VideoEncoderBase when an instance is built. Typed nullable properties then map each option
 * name onto the inherited Options store. Int, enum and bool options go through Options.Int or
 * Options.Bool. The rc_mode property converts between the stored int and the nested rc_modeEnum.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <remarks>
    /// This codec is auto-generated.
    /// </remarks>
    [System.Serializable]
    public sealed class vp8_vaapi : VideoEncoderBase
    {
        /// <summary>
        /// This one flag set is shared by every option definition and every rc_mode enum entry in
        /// this class.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding|AvOptionFlags.VideoParam;
        private const string ConstKey = "vp8_vaapi";
        private const string ConstDescription = "VP8 (VAAPI)";
        /// <summary>
        /// Unlike vp8_v4l2m2m, this capability set includes Delay as well as Hardware and
        /// Experimental.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay|GeneralCaps.Hardware|GeneralCaps.Experimental;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// This array has exactly one device, Vaapi, and the pixel-format array has exactly one
        /// entry, vaapi_vld with unspecified endianness. Both arrays are static and shared by all
        /// instances.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
        {
            HardwareDevice.Vaapi,
        };
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.vaapi_vld, Endian.Unspecified),
        };
        /// <summary>
        /// Each definition name here must match the string key its property uses. For rc_mode, the
        /// EnumValueCollection numbers 0 to 6 must stay in step with rc_modeEnum, because the
        /// property casts between the two directly. The definitions record defaults and bounds, for
        /// example loop_filter_level at 16 within 0..63.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("low_power", @"Use low-power encoding mode (only available on some platforms; may not support all encoding features)", false, @"False", ConstFlags1),
            new OptionDefInt("idr_interval", "Distance (in I-frames) between IDR frames", 0, ConstFlags1, 0,
                int.MaxValue),
            new OptionDefInt("b_depth", "Maximum B-frame reference depth", 1, ConstFlags1, 1,
                int.MaxValue),
            new OptionDefEnum("rc_mode", @"Set rate control mode", 0, ConstFlags1, 0, 6, null, new EnumValueCollection
            {
                { 0, "auto", @"Choose mode automatically based on other parameters", ConstFlags1 },
                { 1, "CQP", @"Constant-quality", ConstFlags1 },
                { 2, "CBR", @"Constant-bitrate", ConstFlags1 },
                { 3, "VBR", @"Variable-bitrate", ConstFlags1 },
                { 4, "ICQ", @"Intelligent constant-quality", ConstFlags1 },
                { 5, "QVBR", @"Quality-defined variable-bitrate", ConstFlags1 },
                { 6, "AVBR", @"Average variable-bitrate", ConstFlags1 },
            }),
            new OptionDefInt("loop_filter_level", "Loop filter level", 16, ConstFlags1, 0, 63),
            new OptionDefInt("loop_filter_sharpness", "Loop filter sharpness", 4, ConstFlags1, 0, 15),
        };

        /// <summary>
        /// The constructor adds no state of its own; everything it needs is supplied to the base
        /// from the static members above.
        /// </summary>
        public vp8_vaapi() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>Set rate control mode</summary>
        /// <remarks>
        /// Range from 0 to 6. Default is 0.<b>Possible Values:</b><br/><dl><dt>auto (0)</dt><dd><i>Choose mode automatically based on other parameters</i></dd><dt>CQP (1)</dt><dd><i>Constant-quality</i></dd><dt>CBR (2)</dt><dd><i>Constant-bitrate</i></dd><dt>VBR (3)</dt><dd><i>Variable-bitrate</i></dd><dt>ICQ (4)</dt><dd><i>Intelligent constant-quality</i></dd><dt>QVBR (5)</dt><dd><i>Quality-defined variable-bitrate</i></dd><dt>AVBR (6)</dt><dd><i>Average variable-bitrate</i></dd></dl>
        /// </remarks>
        [Description("Set rate control mode")]
        [DefaultValue(0)]
        public rc_modeEnum? rc_mode
        {
            // The stored int is cast to the enum, and null stays null. For example, a stored 2
            // reads back as CBR. A stored int outside 0..6 still casts without error, giving an
            // unnamed rc_modeEnum value.
            get { return (rc_modeEnum?)Options.Int["rc_mode"]; }
            // Setting rc_modeEnum.QVBR stores the int 5 under "rc_mode".
            set { Options.Int["rc_mode"] = (int?)value; }
        }
        /// <summary>
        /// List of "rc_mode" options.
        /// </summary>
        public enum rc_modeEnum
        {
            /// <summary>"auto" - Choose mode automatically based on other parameters</summary>
            [Description("Choose mode automatically based on other parameters")]
            auto = 0,
            /// <summary>"CQP" - Constant-quality</summary>
            [Description("Constant-quality")]
            CQP = 1,
            /// <summary>"CBR" - Constant-bitrate</summary>
            [Description("Constant-bitrate")]
            CBR = 2,
            /// <summary>"VBR" - Variable-bitrate</summary>
            [Description("Variable-bitrate")]
            VBR = 3,
            /// <summary>"ICQ" - Intelligent constant-quality</summary>
            [Description("Intelligent constant-quality")]
            ICQ = 4,
            /// <summary>"QVBR" - Quality-defined variable-bitrate</summary>
            [Description("Quality-defined variable-bitrate")]
            QVBR = 5,
            /// <summary>"AVBR" - Average variable-bitrate</summary>
            [Description("Average variable-bitrate")]
            AVBR = 6,
        }

        /// <summary>"low_power" - Use low-power encoding mode (only available on some platforms; may not support all encoding features)</summary>
        [Description(@"Use low-power encoding mode (only available on some platforms; may not support all encoding features)")]
        [DefaultValue(false)]
        public bool? low_power
        {
            // This option is held in the Bool store, not the Int store, so its key is looked up in
            // Options.Bool.
            get { return Options.Bool["low_power"]; }
            set { Options.Bool["low_power"] = value; }
        }

        /// <summary>"Distance (in I-frames) between IDR frames"</summary>
        /// <remarks>Range from 0 to 2147483647. Default is 0.</remarks>
        [Description("Distance (in I-frames) between IDR frames")]
        [DefaultValue(0)]
        public int? idr_interval
        {
            // The definition gives 0 both as the default and as the lower bound.
            get { return Options.Int["idr_interval"]; }
            set { Options.Int["idr_interval"] = value; }
        }

        /// <summary>"Maximum B-frame reference depth"</summary>
        /// <remarks>Range from 1 to 2147483647. Default is 1.</remarks>
        [Description("Maximum B-frame reference depth")]
        [DefaultValue(1)]
        public int? b_depth
        {
            // The definition sets the lower bound at 1, which is also the default.
            get { return Options.Int["b_depth"]; }
            set { Options.Int["b_depth"] = value; }
        }

        /// <summary>"Loop filter level"</summary>
        /// <remarks>Range from 0 to 63. Default is 16.</remarks>
        [Description("Loop filter level")]
        [DefaultValue(16)]
        public int? loop_filter_level
        {
            // The definition bounds this value to 0..63 with a default of 16. The accessor itself
            // does not clamp.
            get { return Options.Int["loop_filter_level"]; }
            set { Options.Int["loop_filter_level"] = value; }
        }

        /// <summary>"Loop filter sharpness"</summary>
        /// <remarks>Range from 0 to 15. Default is 4.</remarks>
        [Description("Loop filter sharpness")]
        [DefaultValue(4)]
        public int? loop_filter_sharpness
        {
            // The definition bounds this value to 0..15 with a default of 4, and values pass
            // through unchanged here.
            get { return Options.Int["loop_filter_sharpness"]; }
            set { Options.Int["loop_filter_sharpness"] = value; }
        }
    }
}
