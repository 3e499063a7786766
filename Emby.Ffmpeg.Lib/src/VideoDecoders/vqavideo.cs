/*
 * Describes a software decoder for Westwood VQA video with no options, hardware devices or fixed
 * pixel formats. Only the key, description and DrawHorizBand capability carry information to the
 * base class.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class vqavideo : VideoDecoderBase
    {
        private const string ConstKey = "vqavideo";
        private const string ConstDescription = "Westwood Studios VQA (Vector Quantized Animation) video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand;
        /// <summary>
        /// This is the zero enum value, so the decoder declares no threading support.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = default;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = Array.Empty<Media.Model.Types.PixelFormat>();

        public vqavideo() : base(
            ConstKey, ConstDescription,
            ConstGeneralCaps, ConstThreadingCaps,
            ConstHwDevices, ConstPixelFormats, OptionDefinitions
            )
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
