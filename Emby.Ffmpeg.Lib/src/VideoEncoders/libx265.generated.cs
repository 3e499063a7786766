/*
 * Describes the libx265 H.265 / HEVC video encoder to the option framework. Constant capability
 * flags, eighteen pixel formats and a static table of eight option definitions are handed to the
 * VideoEncoderBase constructor. Eight typed properties then read and write values through the base
 * class's Options indexers, using the same keys as the table. Each property's key string must
 * match its definition exactly. Where a key contains a hyphen, the property name uses an
 * underscore instead, because C# identifiers cannot contain one.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Encoders;
using ComponentModel = System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class libx265 : VideoEncoderBase
    {
        #region constants
        /// <summary>
        /// Every option in the definition table carries this same pair of flags, marking it as an
        /// encoding option for video.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        /// <summary>
        /// Passed to the base constructor as the encoder key; it is the same string as the class
        /// name.
        /// </summary>
        private const string ConstKey = "libx265";
        private const string ConstDescription = "libx265 H.265 / HEVC";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.DR1 | GeneralCaps.Hybrid;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// An empty array rather than null, so the base constructor always receives a list with
        /// zero hardware devices.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        /// <summary>
        /// Eighteen entries: those whose format name ends in 10 or 12 are marked LittleEndian, and
        /// the rest, including gray, leave endianness Unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified), new PixelFormat(ColorFormats.yuvj420p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified), new PixelFormat(ColorFormats.yuvj422p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified), new PixelFormat(ColorFormats.yuvj444p, Endian.Unspecified), new PixelFormat(ColorFormats.gbrp, Endian.Unspecified), new PixelFormat(ColorFormats.yuv420p10, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian), new PixelFormat(ColorFormats.gbrp10, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv420p12, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv422p12, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv444p12, Endian.LittleEndian), new PixelFormat(ColorFormats.gbrp12, Endian.LittleEndian), new PixelFormat(ColorFormats.gray, Endian.Unspecified), new PixelFormat(ColorFormats.gray10, Endian.LittleEndian), new PixelFormat(ColorFormats.gray12, Endian.LittleEndian) };

        /// <summary>
        /// Passes the static OptionDefinitions table, which C# initializes before the first
        /// instance is constructed, so every libx265 object shares that one table.
        /// </summary>
        public libx265()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        { }
        #endregion constants
        #region option definitions
        /// <summary>
        /// Both crf and qp default to -1, which is also their lower bound, and their only upper
        /// limit is the maximum of their type.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFloat(
                key: "crf",
                description: "set the x265 crf",
                defaultValue: -1f,
                flags: ConstFlags1,
                min: -1f,
                max: float.MaxValue),
            new OptionDefInt(
                key: "qp",
                description: "set the x265 qp",
                defaultValue: -1,
                flags: ConstFlags1,
                min: -1,
                max: int.MaxValue),
            new OptionDefBool(
                key: "forced-idr",
                description: "if forcing keyframes, force them as IDR frames",
                defaultValue: false,
                flags: ConstFlags1),
            new OptionDefString(
                key: "preset",
                description: "set the x265 preset",
                defaultValue: default,
                flags: ConstFlags1),
            new OptionDefString(
                key: "tune",
                description: "set the x265 tune parameter",
                defaultValue: default,
                flags: ConstFlags1),
            new OptionDefString(
                key: "profile",
                description: "set the x265 profile",
                defaultValue: default,
                flags: ConstFlags1),
            new OptionDefBool(
                key: "udu_sei",
                description: "Use user data unregistered SEI if available",
                defaultValue: false,
                flags: ConstFlags1),
            new OptionDefString(
                key: "x265-params",
                description: "set the x265 configuration using a :-separated list of key=value parameters",
                defaultValue: default,
                flags: ConstFlags1),
        };
        #endregion option definitions
        #region basic options
        /// <summary>
        /// The key used here must stay identical to the definition key above, or the property would
        /// address an entry that has no definition.
        /// </summary>
        [ComponentModel::DefaultValue(-1)]
        [ComponentModel::Description("Set the x265 crf")]
        public float? crf { get => Options.Float["crf"]; set => Options.Float["crf"] = value; }
        [ComponentModel::DefaultValue(-1)]
        [ComponentModel::Description("Set the x265 qp")]
        public int? qp { get => Options.Int["qp"]; set => Options.Int["qp"] = value; }
        /// <summary>
        /// The C# name uses an underscore, but the stored key keeps the hyphen from the definition
        /// table.
        /// </summary>
        [ComponentModel::DefaultValue(false)]
        [ComponentModel::Description("If forcing keyframes, force them as IDR frames")]
        public bool? forced_idr { get => Options.Bool["forced-idr"]; set => Options.Bool["forced-idr"] = value; }
        /// <summary>
        /// The three string options carry no DefaultValue attribute, matching definitions whose
        /// default is simply the default of the parameter type.
        /// </summary>
        [ComponentModel::Description("Set the x265 preset")]
        public string preset { get => Options.String["preset"]; set => Options.String["preset"] = value; }
        [ComponentModel::Description("Set the x265 tune parameter")]
        public string tune { get => Options.String["tune"]; set => Options.String["tune"] = value; }
        [ComponentModel::Description("Set the x265 profile")]
        public string profile { get => Options.String["profile"]; set => Options.String["profile"] = value; }
        [ComponentModel::DefaultValue(false)]
        [ComponentModel::Description("Use user data unregistered SEI if available")]
        public bool? udu_sei { get => Options.Bool["udu_sei"]; set => Options.Bool["udu_sei"] = value; }
        /// <summary>
        /// Holds one string of colon-separated key=value pairs, for example "a=1:b=2" with two
        /// pairs; this class stores it as given and never splits it.
        /// </summary>
        [ComponentModel::Description("Set the x265 configuration using a :-separated list of key=value parameters")]
        public string x265_params { get => Options.String["x265-params"]; set => Options.String["x265-params"] = value; }
        #endregion basic options
    }
}
