/*
 * Declares the DSD most-significant-bit-first decoder by passing constant metadata to
 * AudioDecoderBase: its key, description, DR1 and SmallLastFrame flags, FLTP as the only sample
 * format, and empty rate, layout and option lists.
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
    public sealed class dsd_msbf : AudioDecoderBase
    {
        private const string ConstKey = "dsd_msbf";
        private const string ConstDescription = "DSD (Direct Stream Digital), most significant bit first";

        /// <summary>
        /// These are the same two flags as in the lsbf classes; the 0 start lets further flags be
        /// added as extra | lines.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = 0
                                                    | GeneralCaps.DR1
                                                    | GeneralCaps.SmallLastFrame;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats = new[]
        {
            SampleFormats.FLTP
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        /// <summary>
        /// The arguments must stay in the order the base constructor takes them: key, description,
        /// general caps, threading caps, rates, formats, layouts, options.
        /// </summary>
        public dsd_msbf() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
