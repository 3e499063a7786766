/*
 * Provides the DFPWM1a audio decoder's fixed metadata to AudioDecoderBase through the
 * parameterless constructor: key, description, the DR1 capability, no threading caps, and empty
 * lists of sample rates, formats, channel layouts and options.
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
    public sealed class dfpwm : AudioDecoderBase
    {
        private const string ConstKey = "dfpwm";
        private const string ConstDescription = "DFPWM1a audio";

        /// <summary>
        /// Only one flag is set. Add further flags as separate "| GeneralCaps.None" lines after the 0.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = 0
                                                    | GeneralCaps.DR1;

        /// <summary>
        /// No threading capability is declared for this decoder.
        /// </summary>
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
        /// Public and static so callers can read the empty definitions without an instance; the
        /// constructor passes this same collection to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        public dfpwm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
