/*
 * Describes a decoder whose general capability is DR1 rather than Delay, with no threading. Its
 * constructor passes these constants and empty hardware, pixel-format and option lists to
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
    ///     Structure for : eatgv = Electronic Arts TGV video (decoders: eatgv )
    /// </summary>
    [Serializable]
    public sealed class eatgv : VideoDecoderBase
    {
        private const string ConstKey = "eatgv";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"Electronic Arts TGV video";
        /// <summary>
        /// DR1 is set alone, so this entry does not carry the Delay flag that the other decoders
        /// here set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// The collection is created once for the type, starts empty, and goes to the base
        /// unchanged.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public eatgv() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
