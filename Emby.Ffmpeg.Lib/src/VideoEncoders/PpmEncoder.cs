/*
 * Registers the "ppm" video encoder by handing fixed constants to the base constructor: the DR1
 * general cap in place of the experimental flag, no threading caps, no hardware devices, two RGB
 * pixel formats and an empty option collection.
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
    public sealed class PpmEncoder : VideoEncoderBase
    {
        private const string ConstKey = "ppm";

        private const string ConstDescription =
            "PPM (Portable PixelMap) image";

        private const GeneralCaps ConstGeneralCaps =
            GeneralCaps.DR1;

        private const ThreadingCaps ConstThreadingCaps =
            ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// 8-bit RGB needs no byte order, while 48-bit RGB is listed big-endian only, with no
        /// little-endian variant.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new(ColorFormats.rgb24, Endian.Unspecified),
            new(ColorFormats.rgb48, Endian.BigEndian)
        };

        /// <summary>
        /// OptionDefinitions is static, so its initializer has run before any instance reaches this
        /// base call.
        /// </summary>
        public PpmEncoder()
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
        /// No tunable options; the base receives an empty collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new();
    }
}
