/*
 * Registers the "ffvhuff" video decoder by passing its key, description and capability constants
 * to VideoDecoderBase; it defines no options, hardware devices or pixel formats.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;


namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class ffvhuff : VideoDecoderBase
    {
        private const string ConstKey = "ffvhuff";
        private const string ConstDescription = "Huffyuv FFmpeg variant";
        /// <summary>
        /// Combines three general flags, DrawHorizBand, DR1 and FrameThreads, while the threading
        /// caps below list frame threading only, without slice threading.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.DR1 | GeneralCaps.FrameThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        
        public ffvhuff() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
