/*
 * Registers a decoder whose capability set is Delay and AvoidProbing with frame-level threading
 * only. Its constructor hands these constants and empty device, format and option collections to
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
    ///     Structure for : dxtory = Dxtory (decoders: dxtory )
    /// </summary>
    [Serializable]
    public sealed class dxtory : VideoDecoderBase
    {
        private const string ConstKey = "dxtory";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"Dxtory";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing;
        /// <summary>
        /// Frame is set without Slice, the same threading choice as the cri entry.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        /// <summary>
        /// All instances share this one collection object, and it is passed unchanged into the
        /// base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// The base call takes every value, and the body does nothing further.
        /// </summary>
        public dxtory() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
