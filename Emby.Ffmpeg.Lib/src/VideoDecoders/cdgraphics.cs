/*
 * Supplies the "cdgraphics" video decoder entry: constant key and description, DR1 only, no
 * threading, and empty device, pixel-format and option lists.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class cdgraphics : VideoDecoderBase
    {
        private const string ConstKey = "cdgraphics";
        private const string ConstDescription = "CD Graphics video";
        /// <summary>
        /// Declared const, so the enum value is fixed into the base call at compile time.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        /// <summary>
        /// Created once when the class is initialised, then passed to the base on each
        /// construction.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public cdgraphics()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
