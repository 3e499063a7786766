/*
 * Declares the lossless JPEG encoder to the option framework. The constructor hands the base class
 * a fixed key, description and capability flags, an empty hardware device list, nine pixel formats
 * and the static option table. The single option, the prediction method, is stored as an int under
 * "pred" and exposed through an enum property that casts in both directions, so the enum members
 * and the option's value table must agree.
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
    /// <summary>
    /// Describes the lossless JPEG encoder. It declares frame threading and accepts packed
    /// BGR/BGRA/BGR0 as well as planar YUV and YUVJ formats.
    /// </summary>
    [Serializable]
    public sealed class ljpeg : VideoEncoderBase
    {
        #region constants
        /// <summary>
        /// These flags are shared by the "pred" definition and by each of its enum values, marking
        /// them all as encoding video parameters.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "ljpeg";
        private const string ConstDescription = "Lossless JPEG";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        /// <summary>
        /// An empty array means no hardware devices are declared.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        /// <summary>
        /// All nine entries use Endian.Unspecified. The order is packed BGR first, then YUVJ, then
        /// YUV, each at 4:2:0, 4:4:4 and 4:2:2.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { new PixelFormat(ColorFormats.bgr24, Endian.Unspecified), new PixelFormat(ColorFormats.bgra, Endian.Unspecified), new PixelFormat(ColorFormats.bgr0, Endian.Unspecified), new PixelFormat(ColorFormats.yuvj420p, Endian.Unspecified), new PixelFormat(ColorFormats.yuvj444p, Endian.Unspecified), new PixelFormat(ColorFormats.yuvj422p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified) };

        /// <summary>
        /// OptionDefinitions is a static property initialized before any instance exists, so the
        /// base class receives the filled collection.
        /// </summary>
        public ljpeg()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        { }
        #endregion constants
        #region option definitions
        /// <summary>
        /// Prediction values start at 1, not 0. The default of 1 selects "left".
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum(
                key: "pred",
                description: "Prediction method",
                values: new EnumValueCollection {
                    { 1, "left", null, ConstFlags1 },
                    { 2, "plane", null, ConstFlags1 },
                    { 3, "median", null, ConstFlags1 },
                },
                defaultValue: 1,
                flags: ConstFlags1,
                min: 1,
                max: 3),
        };
        #endregion option definitions
        #region basic options
        /// <summary>
        /// DefaultValue(1) must match the definition's defaultValue of 1. A null passes through the
        /// casts unchanged, and a stored int outside 1..3 comes back as an unnamed predEnum.
        /// </summary>
        [ComponentModel::DefaultValue(1)]
        [ComponentModel::Description("Prediction method")]
        public predEnum? pred { get => (predEnum?)Options.Int["pred"]; set => Options.Int["pred"] = (int?)value; }
        #endregion basic options
        #region constants
        /// <summary>
        /// Numbering starts at 1, so default(predEnum) is 0, which is not a named member.
        /// </summary>
        public enum predEnum
        {
            /// <summary>
            /// Each member must equal the integer paired with the same name in the "pred" value
            /// table, so left is 1 in both.
            /// </summary>
            [ComponentModel::Description("The left value")]
            left = 1,
            [ComponentModel::Description("The plane value")]
            plane = 2,
            /// <summary>
            /// median = 3 is also the option's max, so adding a member means raising max in
            /// OptionDefinitions too.
            /// </summary>
            [ComponentModel::Description("The median value")]
            median = 3,
        }
        #endregion constants
    }
}
