/*
 * Declares the "pgm" grayscale image encoder to VideoEncoderBase as a set of constants: flagged
 * experimental, with ThreadingCaps.None, and without hardware devices or options.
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
    public sealed class PgmEncoder : VideoEncoderBase
    {
        private const string ConstKey = "pgm";

        private const string ConstDescription =
            "PGM (Portable GrayMap) image";

        private const GeneralCaps ConstGeneralCaps =
            GeneralCaps.Experimental;

        private const ThreadingCaps ConstThreadingCaps =
            ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// Eight-bit gray needs no byte order. The 16-bit gray format is pinned to big-endian, and
        /// no little-endian variant is listed.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new(ColorFormats.gray, Endian.Unspecified),
            new(ColorFormats.gray16, Endian.BigEndian)
        };

        public PgmEncoder()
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
        /// Shared, empty option collection passed to the base by every instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new();
    }
}
