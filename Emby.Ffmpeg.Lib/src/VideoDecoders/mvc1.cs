/*
 * Describes the "mvc1" decoder for VideoDecoderBase. Key, description and capability flags are
 * compile-time constants, while the device, pixel-format and option collections are static and
 * shared.
 */
using System;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class mvc1 : VideoDecoderBase
    {
        private const string ConstKey = "mvc1";
        private const string ConstDescription = "Silicon Graphics Motion Video Compressor 1";
        /// <summary>
        /// Only DrawHorizBand is set; frame threading is left out, in step with ThreadingCaps.None
        /// below.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public mvc1() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {

        }
    }
}
