/*
 * Describes one video encoder, keyed "pcx", to the shared VideoEncoderBase. All of its settings
 * are fixed constants and static arrays handed to the base constructor, so every instance carries
 * identical data.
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
    public sealed class PcxEncoder : VideoEncoderBase
    {
        private const string ConstKey = "pcx";

        private const string ConstDescription =
            "PC Paintbrush PCX image";

        private const GeneralCaps ConstGeneralCaps =
            GeneralCaps.None;

        private const ThreadingCaps ConstThreadingCaps =
            ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// Eight accepted pixel formats. Each one stores its samples in whole bytes or less, so
        /// byte order is left unspecified for all of them.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new(ColorFormats.rgb24, Endian.Unspecified),
            new(ColorFormats.rgb8, Endian.Unspecified),
            new(ColorFormats.bgr8, Endian.Unspecified),
            new(ColorFormats.rgb4_byte, Endian.Unspecified),
            new(ColorFormats.bgr4_byte, Endian.Unspecified),
            new(ColorFormats.gray, Endian.Unspecified),
            new(ColorFormats.pal8, Endian.Unspecified),
            new(ColorFormats.monob, Endian.Unspecified)
        };

        public PcxEncoder()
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
        /// One empty collection shared by every instance. Static initializers have already run
        /// before any constructor, so the base never receives null here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new();
    }
}
