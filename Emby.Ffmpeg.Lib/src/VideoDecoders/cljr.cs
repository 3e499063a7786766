/*
 * Registers the "cljr" video decoder by passing its constant key, description and flags, plus
 * empty lists, to the VideoDecoderBase constructor.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Serializable applies to instances; static data such as the option definitions lies outside
    /// their serialized state.
    /// </summary>
    [Serializable]
    public sealed class cljr : VideoDecoderBase
    {
        /// <summary>
        /// Forwarded as the first base argument, ahead of the description.
        /// </summary>
        private const string ConstKey = "cljr";
        private const string ConstDescription = "Cirrus Logic AccuPak";
        /// <summary>
        /// DR1 only; threading below is None.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public cljr()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
