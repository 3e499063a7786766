/*
 * Declares the "pfm" floating-point image encoder to VideoEncoderBase. It passes fixed
 * capabilities flagged experimental and float pixel formats, with no hardware devices and no
 * options.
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
    public sealed class PfmEncoder : VideoEncoderBase
    {
        private const string ConstKey = "pfm";

        private const string ConstDescription =
            "PFM (Portable FloatMap) image";

        private const GeneralCaps ConstGeneralCaps =
            GeneralCaps.Experimental;

        private const ThreadingCaps ConstThreadingCaps =
            ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// Two float formats, each listed once per byte order, giving four entries. Endianness is
        /// stated because 32-bit samples span several bytes.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new(ColorFormats.gbrpf32, Endian.LittleEndian),
            new(ColorFormats.grayf32, Endian.LittleEndian),
            new(ColorFormats.gbrpf32, Endian.BigEndian),
            new(ColorFormats.grayf32, Endian.BigEndian)
        };

        public PfmEncoder()
            : base(
                ConstKey,
                ConstDescription,
                ConstGeneralCaps,
                ConstThreadingCaps,
                ConstHwDevices,
                ConstPixelFormats,
                OptionDefinitions
            )
        {
        }

        /// <summary>
        /// Empty static option set, shared by all instances and initialized before the constructor
        /// reads it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new();
    }
}
