/*
 * Describes the "pfm" image decoder to VideoDecoderBase with a fixed key, description,
 * DrawHorizBand flag, no threading, empty device and pixel-format arrays, and a shared option set.
 */
using System;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class pfm : VideoDecoderBase
    {
        private const string ConstKey = "pfm";
        private const string ConstDescription = "PFM (Portable FloatMap) image";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// All arguments are constants or static members, so constructing several instances repeats
        /// the same base call with identical values.
        /// </summary>
        public pfm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {

        }
    }
}
