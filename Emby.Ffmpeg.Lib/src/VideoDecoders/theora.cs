/*
 * Registers the Theora video decoder by handing VideoDecoderBase its key and description, three
 * general capability flags, frame threading, and empty hardware device, pixel format and option
 * lists.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class theora : VideoDecoderBase
    {
        private const string ConstKey = "theora";

        private const string ConstDescription = "Theora";

        /// <summary>
        /// Combines three general capability flags. The constructor passes the same combination
        /// inline, so both must be edited together.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.DrawHorizBand | GeneralCaps.FrameThreads | GeneralCaps.Experimental);

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];

        /// <summary>
        /// This collection is static and stays empty, so every instance passes one shared option
        /// collection to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public theora()
            : base("theora", "Theora", GeneralCaps.DrawHorizBand | GeneralCaps.FrameThreads | GeneralCaps.Experimental, ThreadingCaps.Frame, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
