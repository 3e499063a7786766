/*
 * Declares the "cdxl" video decoder metadata, which VideoDecoderBase receives in full through the
 * parameterless constructor.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class cdxl : VideoDecoderBase
    {
        private const string ConstKey = "cdxl";
        private const string ConstDescription = "Commodore CDXL video";
        /// <summary>
        /// Only DR1 is set among the general capabilities.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Empty, so no hardware devices are declared; being static, the same array serves every
        /// instance.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        /// <summary>
        /// One empty collection per class, not per instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public cdxl()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
