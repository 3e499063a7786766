/*
 * Describes the "bitpacked" video decoder to VideoDecoderBase through a parameterless constructor
 * that forwards constant metadata and empty lists.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class bitpacked : VideoDecoderBase
    {
        private const string ConstKey = "bitpacked";
        private const string ConstDescription = "Bitpacked";
        /// <summary>
        /// No general capability flag is set here, while ThreadingCaps.Frame below declares
        /// frame-level threading.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        /// <summary>
        /// Static, so the initializer builds one empty option collection per class, which every
        /// construction then passes to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public bitpacked()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
