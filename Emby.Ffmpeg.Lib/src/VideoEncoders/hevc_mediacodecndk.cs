using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System.Drawing;
using System;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// HEVC MediaCodec NDK encoder. Unlike the V4L2 wrappers, it does not set HardwareAcceleration,
    /// but it does list the input pixel formats it accepts.
    /// </summary>
    [Serializable]
    public sealed class hevc_mediacodecndk
        : VideoEncoderBase
    {
        #region Constant

             /// <summary>
             /// One flag value is applied to every option definition and enum value in this class.
             /// Change it here to change them all.
             /// </summary>
             private const AvOptionFlags ConstFlags1 = ((AvOptionFlags)(17));

        #endregion // Constant

        #region Constant

        private const string ConstKey = "hevc_mediacodecndk";

        private const string ConstDescription = "HEVC (H.265) MediaCodec NDK";

        /// <summary>
        /// Only DelayFlag is declared, so HardwareAcceleration is absent from this encoder's
        /// capabilities.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = { };

        /// <summary>
        /// Inputs are limited to NV12 and YUV420P, both with no endianness.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = {
            new PixelFormat(ColorFormats.nv12, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
        };

        #endregion

        #region Constructor

        /// <summary>
        /// Every instance hands the same static OptionDefinitions collection to the base, so the
        /// definitions are shared rather than copied per encoder.
        /// </summary>
        public hevc_mediacodecndk()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
            // Empty
        }

        #endregion

        #region Definitions

        /// <summary>
        /// For rc-mode, the default 1 and range 1..2 must match rc_modeEnum (vbr = 1, cbr = 2).
        /// Renumbering the enum without updating them lets valid modes fall outside the range.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            // mediacodec = AVOption { .name = "mediacodec_name", .help = "Name of the MediaCodec codec to use", .offset = OFFSET(mediacodec_name), .type = AV_OPT_TYPE_STRING, .defaul...
            new OptionDefString("mediacodec_name", "Name of the MediaCodec codec to use", null, ConstFlags1),

            // rc_mode = AVOption { .name = "rc-mode", .help = "The bitrate mode to use", .offset = OFFSET(rc_mode), .type = AV_OPT_TYPE_INT, .default_val = {.i64= 1 }, .min = ...
            new OptionDefEnum("rc-mode", "The bitrate mode to use", 1, ConstFlags1, 1, 2, null,
                new EnumValueCollection
                {
                    // vbr = { "Variable bitrate", 0, AV_OPT_TYPE_CONST, { .i64 = MC_BITRATE_MODE_VBR }, .flags = VE, .unit = "rc_mode" },
                    { (int)rc_modeEnum.vbr, "vbr", "Variable bitrate", ConstFlags1 },
                    // cbr = { "Constant bitrate", 0, AV_OPT_TYPE_CONST, { .i64 = MC_BITRATE_MODE_CBR }, .flags = VE, .unit = "rc_mode" },
                    { (int)rc_modeEnum.cbr, "cbr", "Constant bitrate", ConstFlags1 },
                }),

            // output_size = AVOption { .name = "mediacodec_output_size", .help = "Temporary hack to support scaling on output", .offset = OFFSET(output_size), .type = AV_OPT_TYPE_IMAGE_SIZE, .defau...
            new OptionDefImageSize("mediacodec_output_size", "Temporary hack to support scaling on output", null, ConstFlags1),

            // is_rtk = AVOption { .name = "is-rtk", .help = "Whether the encoder is Realtek's", .offset = OFFSET(is_rtk), .type = AV_OPT_TYPE_BOOL, .default_val = {.i64 = AUTO }, .min = -1, .max = ...
            new OptionDefBool("is-rtk", "Whether the encoder is Realtek's", null, "auto", ConstFlags1),

        };

        #endregion

        #region Properties

        [System.ComponentModel.Description("Name of the MediaCodec codec to use")]
        public string mediacodec_name
        {
            // The key must match the definition name exactly, because it is the only link between
            // this property and its option.
            get { return Options.String["mediacodec_name"]; }
            set { Options.String["mediacodec_name"] = value; }
        }

        [System.ComponentModel.Description("The bitrate mode to use")]
        [System.ComponentModel.DefaultValue(1)]
        public rc_modeEnum? rc_mode
        {
            // Casting int? to rc_modeEnum? keeps null as null. Any other stored integer is cast
            // without a range check.
            get { return (rc_modeEnum?)Options.Int["rc-mode"]; }
            set { Options.Int["rc-mode"] = (int?)value; }
        }

        /// <summary>
        /// Null means no output size has been set, which matches the definition's null default.
        /// </summary>
        [System.ComponentModel.Description("Temporary hack to support scaling on output")]
        public Size? mediacodec_output_size
        {
            get { return Options.ImageSize["mediacodec_output_size"]; }
            set { Options.ImageSize["mediacodec_output_size"] = value; }
        }

        /// <summary>
        /// The property name differs from the option key "is-rtk". The nullable bool lets it hold
        /// the unset state that the definition lists as auto.
        /// </summary>
        [System.ComponentModel.Description("Whether the encoder is Realtek's")]
        [System.ComponentModel.DefaultValue(null)]
        public bool? IsRealtek
        {
            get { return Options.Bool["is-rtk"]; }
            set { Options.Bool["is-rtk"] = value; }
        }

        #endregion

        #region Classes

        /// <summary>
        /// The bitrate mode to use
        /// </summary>
        public enum rc_modeEnum : int
        {
            /// <summary>
            /// Variable bitrate,  (av-value: 1)
            /// </summary>
            [System.ComponentModel.Description("Variable bitrate")]
            vbr = 1,

            /// <summary>
            /// Constant bitrate,  (av-value: 2)
            /// </summary>
            [System.ComponentModel.Description("Constant bitrate")]
            cbr = 2,

        }

        #endregion // Classes
}
}
