/*
 * Gives AudioDecoderBase the fixed description of the planar DSD least-significant-bit-first
 * decoder: key, description, DR1 and SmallLastFrame flags, FLTP output, and no sample rates,
 * channel layouts or options.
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
    public sealed class dsd_lsbf_planar : AudioDecoderBase
    {
        /// <summary>
        /// The key differs from dsd_lsbf only by the _planar suffix, so the two entries stay
        /// distinct.
        /// </summary>
        private const string ConstKey = "dsd_lsbf_planar";
        private const string ConstDescription = "DSD (Direct Stream Digital), least significant bit first, planar";

        private const GeneralCaps ConstGeneralCaps = 0
                                                    | GeneralCaps.DR1
                                                    | GeneralCaps.SmallLastFrame;

        /// <summary>
        /// No threading capability is declared.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// FLTP is the only listed format, the same as in the non-planar dsd_lsbf class.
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

        public dsd_lsbf_planar() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
