/*
 * Describes the software WebP image decoder, which declares variable frame size and slice
 * threading. It has no options, hardware devices or fixed pixel formats, so the base class
 * receives empty arrays.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class webp : VideoDecoderBase
    {
        private const string ConstKey = "webp";
        private const string ConstDescription = "WebP image";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.VariableFrameSize;
        /// <summary>
        /// Only slice threading is declared, not frame threading as vp9 has.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = Array.Empty<Media.Model.Types.PixelFormat>();

        public webp() : base(
            ConstKey, ConstDescription,
            ConstGeneralCaps, ConstThreadingCaps,
            ConstHwDevices, ConstPixelFormats, OptionDefinitions
            )
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
