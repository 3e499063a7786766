/*
 * Describes a single video decoder as fixed data. Every value the constructor hands to
 * VideoDecoderBase is a compile-time constant or a static member, so all instances carry identical
 * settings.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    ///     Structure for : cpia = CPiA video format (decoders: cpia )
    /// </summary>
    [Serializable]
    public sealed class cpia : VideoDecoderBase
    {
        private const string ConstKey = "cpia";
        /// <summary>
        /// Zero-length static arrays are shared by every instance, so this decoder lists no
        /// hardware device and no pixel format.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"CPiA video format";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Static initializers run before the first instance is built, so OptionDefinitions is
        /// already an empty, non-null collection when it reaches the base constructor.
        /// </summary>
        public cpia() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
