/*
 * Describes a decoder entry marked experimental, alongside Delay and AvoidProbing, with slice
 * threading. Like its sibling decoders, it passes only constants and empty static collections to
 * VideoDecoderBase when constructed.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    ///     Structure for : dirac = BBC Dirac VC-2 (decoders: vc2,dirac )
    /// </summary>
    [Serializable]
    public sealed class dirac : VideoDecoderBase
    {
        /// <summary>
        /// The key is the single string "dirac", even though the summary above names two decoders.
        /// </summary>
        private const string ConstKey = "dirac";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"BBC Dirac VC-2";
        /// <summary>
        /// Three flags are combined, making this entry the one in this set that carries
        /// Experimental.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.Experimental | GeneralCaps.AvoidProbing;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public dirac() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
