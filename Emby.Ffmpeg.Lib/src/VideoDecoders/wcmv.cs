/*
 * Describes the software WinCAM Motion Video decoder with no options, hardware devices or fixed
 * pixel formats. The base constructor receives empty arrays and an empty definitions collection.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class wcmv : VideoDecoderBase
    {
        private const string ConstKey = "wcmv";
        private const string ConstDescription = "WinCAM Motion Video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand;
        /// <summary>
        /// With no threading flag set, this decoder declares no frame or slice threading.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = default;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = Array.Empty<Media.Model.Types.PixelFormat>();

        public wcmv() : base(
            ConstKey, ConstDescription,
            ConstGeneralCaps, ConstThreadingCaps,
            ConstHwDevices, ConstPixelFormats, OptionDefinitions
            )
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
