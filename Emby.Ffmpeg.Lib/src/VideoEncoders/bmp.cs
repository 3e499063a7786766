/*
 * Registers the BMP encoder with VideoEncoderBase, declaring only the DR1 capability, no threading
 * and no hardware devices. It lists the widest pixel-format set in this group, from 32-bit colour
 * down to 1-bit monochrome. No encoder options are defined, so the constructor passes an empty
 * static table.
 */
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
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        /// <summary>
        /// Twelve entries, kept in this order when passed to the base. The 16-bit packed RGB
        /// variants (rgb565, rgb555, rgb444) are tagged little-endian, and every byte-sized or
        /// palette format leaves endianness unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]{
            new PixelFormat(ColorFormats.bgra, Endian.Unspecified),
            new PixelFormat(ColorFormats.bgr24, Endian.Unspecified),
            new PixelFormat(ColorFormats.rgb565, Endian.LittleEndian),
            new PixelFormat(ColorFormats.rgb555, Endian.LittleEndian),
            new PixelFormat(ColorFormats.rgb444, Endian.LittleEndian),
            new PixelFormat(ColorFormats.rgb8, Endian.Unspecified),
            new PixelFormat(ColorFormats.bgr8, Endian.Unspecified),
            new PixelFormat(ColorFormats.rgb4_byte, Endian.Unspecified),
            new PixelFormat(ColorFormats.bgr4_byte, Endian.Unspecified),
            new PixelFormat(ColorFormats.gray, Endian.Unspecified),
            new PixelFormat(ColorFormats.pal8, Endian.Unspecified),
            new PixelFormat(ColorFormats.monob, Endian.Unspecified),
        };

        public bmp()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// An empty, non-null option collection, created once when the class is first used and
        /// shared by every bmp instance, because BMP output takes no settings here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
