/*
 * Gives VideoDecoderBase the constant metadata of the "cllc" decoder, which declares DR1 and frame
 * threading with no devices or pixel formats.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class cllc : VideoDecoderBase
    {
        private const string ConstKey = "cllc";
        private const string ConstDescription = "Canopus Lossless Codec";
        /// <summary>
        /// The OR with None leaves DR1 set, whatever None's value.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None | GeneralCaps.DR1;
        /// <summary>
        /// Frame threading, shared with bitpacked and cfhd among these decoders.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        /// <summary>
        /// The static initializer runs once for the class; each construction passes the value it
        /// created.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public cllc()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
