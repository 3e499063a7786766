/*
 * Declares the "pgmyuv" encoder to VideoEncoderBase with constant settings: an experimental flag,
 * ThreadingCaps.None, no hardware devices and no options.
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
    public sealed class PgmYuvEncoder : VideoEncoderBase
    {
        private const string ConstKey = "pgmyuv";

        private const string ConstDescription =
            "PGMYUV (Portable GrayMap YUV) image";

        private const GeneralCaps ConstGeneralCaps =
            GeneralCaps.Experimental;

        private const ThreadingCaps ConstThreadingCaps =
            ThreadingCaps.None;

        /// <summary>
        /// Empty array, so no hardware device is offered for this encoder.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// Only planar 4:2:0 YUV is accepted. It is taken at 8 bits with no byte order, and at 16
        /// bits in big-endian order only.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new(ColorFormats.yuv420p, Endian.Unspecified),
            new(ColorFormats.yuv420p16, Endian.BigEndian)
        };

        public PgmYuvEncoder()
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
        /// Empty and static, so all instances hand the base the same collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new();
    }
}
