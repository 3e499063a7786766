/*
 * Describes the JPEG-LS encoder to VideoEncoderBase with the DrawHorizBand general capability,
 * frame threading, no hardware devices and four accepted pixel formats. Its single option, pred,
 * is declared in the static table and read or written through the inherited Options store as an
 * int cast to predEnum.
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
    public sealed class jpegls : VideoEncoderBase
    {
        private const AvOptionFlags   ConstFlags1      = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;
        private const string          ConstKey         = "jpegls";
        private const string          ConstDescription = "JPEG-LS";
        private const GeneralCaps     ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.None;
        private const ThreadingCaps   ConstThreadingCaps = ThreadingCaps.Frame;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        /// <summary>
        /// gray16 is the only big-endian entry; the other three formats are little-endian.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new PixelFormat(ColorFormats.bgr24, Endian.LittleEndian),
            new PixelFormat(ColorFormats.rgb24, Endian.LittleEndian),
            new PixelFormat(ColorFormats.gray, Endian.LittleEndian),
            new PixelFormat(ColorFormats.gray16, Endian.BigEndian)
        };

        public jpegls() : base("jpegls", ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        { }

        /// <summary>
        /// pred accepts 0 to 2 and defaults to 0, which is predEnum.left. The values mirror the
        /// huffyuv encoder's pred but belong to a separate enum type, so one cannot be assigned to
        /// the other without a cast.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefEnum("pred", "Prediction method", 0, ConstFlags1,  0,  2,  default, new EnumValueCollection
                {
                    { (int) predEnum.left  , "left"  , default, ConstFlags1 }
                  , { (int) predEnum.plane , "plane" , default, ConstFlags1 }
                  , { (int) predEnum.median, "median", default, ConstFlags1 }
                })
            };

        /// <summary>
        /// Numbering follows declaration order (left 0, plane 1, median 2), which the pred range
        /// and value table depend on.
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
