/*
 * Registers the "cdtoons" decoder by forwarding seven constant arguments to the VideoDecoderBase
 * constructor.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class cdtoons : VideoDecoderBase
    {
        /// <summary>
        /// Passed first to the base as the decoder's key; here it matches the class name.
        /// </summary>
        private const string ConstKey = "cdtoons";
        private const string ConstDescription = "CDToons video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        /// <summary>
        /// Static readonly rather than const, because C# allows const only for primitive, string
        /// and enum values, not arrays.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public cdtoons()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
