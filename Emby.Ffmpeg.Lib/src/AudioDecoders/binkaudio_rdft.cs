/*
 * Registers the Bink Audio RDFT decoder with AudioDecoderBase. The constant key, description and
 * capability flags, plus empty sample rate, sample format and channel layout lists, go unchanged
 * through the parameterless constructor, and no options are defined.
 */
using System;


using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Logging;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class binkaudio_rdft : AudioDecoderBase
    {
        private const string ConstKey = "binkaudio_rdft";
        private const string ConstDescription = "Bink Audio (RDFT)";

        private const GeneralCaps ConstGeneralCaps = 0
                                                    | GeneralCaps.DR1;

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
        /// An empty collection, kept public and static so the same instance is passed to the base
        /// for every binkaudio_rdft object.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        public binkaudio_rdft() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
