/*
 * Supplies AudioDecoderBase with the fixed description of the cook decoder through the
 * parameterless constructor: key, description, the DR1 flag, no threading caps, FLTP as its one
 * sample format and no options.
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
    public sealed class cook : AudioDecoderBase
    {
        private const string ConstKey = "cook";
        private const string ConstDescription = "Cook / Cooker / Gecko (RealAudio G2)";

        private const GeneralCaps ConstGeneralCaps = 0
                                                    | GeneralCaps.DR1;

        /// <summary>
        /// ThreadingCaps.None means no threading capability is declared.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// FLTP is the only format given; new[] infers SampleFormats[] from it, while the empty
        /// arrays name their type explicitly.
        /// </summary>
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

        public cook() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
