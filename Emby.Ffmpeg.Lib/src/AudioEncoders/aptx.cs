/*
 * Registers the encoder keyed "aptx" with AudioEncoderBase, passing its capability flags, a single
 * planar S16P sample format, mono or stereo layouts and no sample rates. It defines no options, so
 * the class has no typed properties, and every instance shares one empty option collection.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class aptx : AudioEncoderBase
    {
        private const string ConstKey = "aptx";
        private const string ConstDescription = "aptX (Audio Processing Technology for Bluetooth)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame | GeneralCaps.Subframes;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly Media.Model.Enums.SampleRates[] ConstSampleRates = Array.Empty<Media.Model.Enums.SampleRates>();
        private static readonly Media.Model.Enums.SampleFormats[] ConstSampleFormats = new[]
        {
            Media.Model.Enums.SampleFormats.S16P
        };

        private static readonly Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = new[]
        {
            Media.Model.Enums.ChannelLayouts.LayoutMono,
            Media.Model.Enums.ChannelLayouts.LayoutStereo
        };

        public aptx() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        /// <summary>
        /// An empty but non-null collection, handed to the base constructor in the same way as the
        /// option sets of encoders that do define options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
