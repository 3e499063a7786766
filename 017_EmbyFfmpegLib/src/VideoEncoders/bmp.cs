using System;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;


namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class bmp : VideoEncoderBase
    {
        private const string ConstKey = "bmp";
        private const string ConstDescription = "BMP (Windows and OS/2 bitmap)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Dr1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        /// <summary>
        /// Twelve accepted formats. The 16-bit packed RGB variants are little-endian and the rest
        /// use native order. The list covers palette, grey and 1-bit monochrome input.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]{
            new PixelFormat(ColorFormats.Bgra, Endian.Native),
            new PixelFormat(ColorFormats.Bgr24, Endian.Native),
            new PixelFormat(ColorFormats.Rgb565, Endian.Little),
            new PixelFormat(ColorFormats.Rgb555, Endian.Little),
            new PixelFormat(ColorFormats.Rgb444, Endian.Little),
            new PixelFormat(ColorFormats.Rgb8, Endian.Native),
            new PixelFormat(ColorFormats.Bgr8, Endian.Native),
            new PixelFormat(ColorFormats.Rgb4Byte, Endian.Native),
            new PixelFormat(ColorFormats.Bgr4Byte, Endian.Native),
            new PixelFormat(ColorFormats.Gray8, Endian.Native),
            new PixelFormat(ColorFormats.Pal8, Endian.Native),
            new PixelFormat(ColorFormats.Monoblack, Endian.Native),
        };

        public bmp()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// This encoder has no settings. The empty collection is static and shared by every
        /// instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
