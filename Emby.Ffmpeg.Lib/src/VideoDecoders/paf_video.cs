/*
 * Registers the "paf_video" decoder with VideoDecoderBase. Its key contains an underscore,
 * matching the class name; the remaining arguments follow the same constant pattern as the other
 * decoders.
 */
using System;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class paf_video : VideoDecoderBase
    {
        private const string ConstKey = "paf_video";
        private const string ConstDescription = "Amazing Studio Packed Animation File Video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Chains straight to the base constructor; because the class is sealed and the constructor
        /// is parameterless, instances differ in nothing this class sets.
        /// </summary>
        public paf_video() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {

        }
    }
}
