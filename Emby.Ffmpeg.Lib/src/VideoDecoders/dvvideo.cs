/*
 * Defines a decoder descriptor with Delay and AvoidProbing plus both frame and slice threading.
 * The constructor sends these with empty hardware, pixel-format and option collections to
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
    ///     Structure for : dvvideo = DV (Digital Video) (decoders: dvvideo )
    /// </summary>
    [Serializable]
    public sealed class dvvideo : VideoDecoderBase
    {
        private const string ConstKey = "dvvideo";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"DV (Digital Video)";
        /// <summary>
        /// GeneralCaps members OR together into one value, so the base receives both flags through
        /// a single parameter.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing;
        /// <summary>
        /// Frame and Slice are both set, matching the dnxhd and dxv entries in threading support.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame | ThreadingCaps.Slice;
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Static fields are initialized before this constructor runs, so none of the arguments is
        /// null.
        /// </summary>
        public dvvideo() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
