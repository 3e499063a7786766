/*
 * Describes one video encoder as a VideoEncoderBase subclass. It passes fixed display text,
 * capability flags, an empty hardware device list, three accepted pixel formats and a static table
 * of option definitions to the base constructor. Two typed properties then read and write option
 * values through the inherited Options store, keyed by the same names the table declares, so a
 * name changed in one place must be changed in the other.
 */
namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;
    using Emby.Media.Model.Types;

    [Serializable]
    public sealed class huffyuv : VideoEncoderBase
    {
        /// <summary>
        /// Every option definition and enum value in this class carries this combined flag set,
        /// marking it as a video encoding parameter.
        /// </summary>
        private const AvOptionFlags   ConstFlags1      = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;
        private const string          ConstKey         = "huffyuv";
        private const string          ConstDescription = "Huffyuv / HuffYUV";
        private const GeneralCaps     ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps   ConstThreadingCaps = ThreadingCaps.Frame;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        /// <summary>
        /// The accepted pixel formats in declared order; all three are given as little-endian.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new PixelFormat(ColorFormats.yuv422p, Endian.LittleEndian),
            new PixelFormat(ColorFormats.rgb24, Endian.LittleEndian),
            new PixelFormat(ColorFormats.bgra, Endian.LittleEndian)
        };

        public huffyuv() : base("huffyuv", ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        { }

        /// <summary>
        /// Static, so every instance is built from the same definitions. pred allows 0 to 2 with
        /// default 0, which casts to predEnum.left.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefBool("non_deterministic", "Allow multithreading for e.g. context=1 at the expense of determinism", false, "False", ConstFlags1)
              , new OptionDefEnum("pred", "Prediction method", 0, ConstFlags1,  0,  2,  default, new EnumValueCollection
                {
                    { (int) predEnum.left  , "left"  , default, ConstFlags1 }
                  , { (int) predEnum.plane , "plane" , default, ConstFlags1 }
                  , { (int) predEnum.median, "median", default, ConstFlags1 }
                })
            };

        /// <summary>Allow multithreading for e.g. context=1 at the expense of determinism</summary>
        [Description("Allow multithreading for e.g. context=1 at the expense of determinism")]
        [DefaultValue(false)]
        public bool? non_deterministic { get => Options.Bool["non_deterministic"]; set => Options.Bool["non_deterministic"] = value; }

        /// <summary>
        /// Member order fixes the stored numbers (left 0, plane 1, median 2) that the pred
        /// definition's range and value table rely on, so reordering would change which name a
        /// stored number maps to.
        /// </summary>
        public enum predEnum
        {
            /// <summary>The left value</summary>
            [Description("The left value")]
            left, 
            /// <summary>The plane value</summary>
            [Description("The plane value")]
            plane, 
            /// <summary>The median value</summary>
            [Description("The median value")]
            median
        };

        /// <summary>Prediction method</summary>
        [Description("Prediction method")]
        [DefaultValue(0)]
        public predEnum? pred { get => (predEnum?) Options.Int["pred"]; set => Options.Int["pred"] = (int?) value; }
    }
}
