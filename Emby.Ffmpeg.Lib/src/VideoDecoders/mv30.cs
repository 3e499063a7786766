/*
 * Declares the "mv30" decoder as a sealed subclass of VideoDecoderBase. Its constructor forwards
 * only constants and static collections, so every instance is described identically.
 */
using System;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class mv30 : VideoDecoderBase
    {
        private const string ConstKey = "mv30";
        private const string ConstDescription = "MidiVid 3.0";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand;
        /// <summary>
        /// ThreadingCaps.None agrees with the general flags above, which list DrawHorizBand but not
        /// FrameThreads.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public mv30() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {

        }
    }
}
