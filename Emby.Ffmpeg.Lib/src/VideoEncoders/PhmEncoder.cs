/*
 * Declares the "phm" encoder to VideoEncoderBase from fixed constants, flagged experimental and
 * without threading caps, hardware devices or options.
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
    public sealed class PhmEncoder : VideoEncoderBase
    {
        private const string ConstKey = "phm";

        private const string ConstDescription =
            "PHM (Portable HalfFloatMap) image";

        private const GeneralCaps ConstGeneralCaps =
            GeneralCaps.Experimental;

        private const ThreadingCaps ConstThreadingCaps =
            ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// Accepts the same two 32-bit float formats as the pfm encoder, but only in little-endian
        /// order, giving two entries instead of four.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new(ColorFormats.gbrpf32, Endian.LittleEndian),
            new(ColorFormats.grayf32, Endian.LittleEndian)
        };

        public PhmEncoder()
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
        /// Static and empty, and initialized before any constructor runs, so the base always
        /// receives a non-null, shared collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new();
    }
}
