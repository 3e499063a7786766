/*
 * Describes the Bink Audio DCT decoder to the shared decoder base. The sealed class holds its key,
 * description, capability flags and empty sample rate, format and layout lists as constants, and
 * the parameterless constructor hands them all to AudioDecoderBase in one call.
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
    public sealed class binkaudio_dct : AudioDecoderBase
    {
        private const string ConstKey = "binkaudio_dct";
        private const string ConstDescription = "Bink Audio (DCT)";

        /// <summary>
        /// Flags are OR'ed onto 0 one per line, so this value is just GeneralCaps.DR1; adding a
        /// flag means adding another | line.
        /// </summary>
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

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        public binkaudio_dct() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
