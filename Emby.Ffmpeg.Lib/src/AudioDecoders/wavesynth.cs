/*
 * Provides the fixed descriptor of ffmpeg's wavesynth pseudo-codec decoder to AudioDecoderBase,
 * with only DR1 set, no threading, empty rate, format and layout lists, and no options of its own.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class wavesynth : AudioDecoderBase
    {
        private const string ConstKey = "wavesynth";
        private const string ConstDescription = "Wave synthesis pseudo-codec";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        /// <summary>
        /// This property is declared before the constructor, unlike in the sibling classes. The
        /// order doesn't matter, because static initializers complete before the constructor reads
        /// this property.
        /// </summary>
        public static new OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Arguments go to the base positionally: key, description, general caps, threading caps,
        /// rates, formats, layouts, options.
        /// </summary>
        public wavesynth()
            : base(ConstKey,
                   ConstDescription,
                   ConstGeneralCaps,
                   ConstThreadingCaps,
                   ConstSampleRates,
                   ConstSampleFormats,
                   ConstChannelLayouts,
                   OptionDefinitions)
        {
        }
    }
}
