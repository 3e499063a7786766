/*
 * Registers the "mvdv" decoder with VideoDecoderBase by forwarding constant key, description and
 * flags, plus empty static arrays for hardware devices and pixel formats.
 */
using System;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class mvdv : VideoDecoderBase
    {
        private const string ConstKey = "mvdv";
        private const string ConstDescription = "MidiVid VQ";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Both arrays come from Array.Empty, so they hold no entries and are the same shared
        /// instance per element type.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// The body is empty; all setup happens in the base constructor, and the arguments are
        /// passed in the order that constructor declares them.
        /// </summary>
        public mvdv() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {

        }
    }
}
