/*
 * Registers the "mxpeg" decoder by forwarding its key, description, DrawHorizBand flag and
 * ThreadingCaps.None to VideoDecoderBase, together with empty static device and pixel-format
 * arrays.
 */
using System;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class mxpeg : VideoDecoderBase
    {
        private const string ConstKey = "mxpeg";
        private const string ConstDescription = "Mobotix MxPEG video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        /// <summary>
        /// A getter-only auto-property, initialized once when the class is first used, so the same
        /// collection object reaches every constructor call.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public mxpeg() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {

        }
    }
}
