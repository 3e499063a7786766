/*
 * Describes a decoder that allows both frame and slice threading and sets Delay and AvoidProbing.
 * The constructor forwards these constants, with empty device, pixel-format and option lists, to
 * VideoDecoderBase.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    ///     Structure for : dnxhd = VC3/DNxHD (decoders: dnxhd )
    /// </summary>
    [Serializable]
    public sealed class dnxhd : VideoDecoderBase
    {
        private const string ConstKey = "dnxhd";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"VC3/DNxHD";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing;
        /// <summary>
        /// OR-ing Frame and Slice yields one ThreadingCaps value holding both bits.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame | ThreadingCaps.Slice;
        /// <summary>
        /// This starts empty and is shared across all instances through its static getter.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public dnxhd() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
