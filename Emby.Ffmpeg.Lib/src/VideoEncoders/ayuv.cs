/*
 * Registers the ayuv encoder with VideoEncoderBase, declaring DR1 only, no threading or hardware
 * devices, and one input pixel format that carries an alpha plane.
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
    public sealed class ayuv : VideoEncoderBase
    {
        private const string ConstKey = "ayuv";
        private const string ConstDescription = "Uncompressed packed MS 4:4:4:4";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        /// <summary>
        /// The single accepted format, yuva444p, has endianness unspecified, since it is an 8-bit
        /// format.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]{
            new PixelFormat(ColorFormats.yuva444p, Endian.Unspecified),
        };

        public ayuv()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// An empty static option table is passed to the base, so this encoder offers no
        /// configurable settings.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
