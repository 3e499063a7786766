/*
 * Registers the DSD least-significant-bit-first decoder with AudioDecoderBase. The parameterless
 * constructor passes its constant key, description, DR1 and SmallLastFrame capability flags, FLTP
 * as its one sample format, empty rate and layout lists and an empty option set.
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
    public sealed class dsd_lsbf : AudioDecoderBase
    {
        private const string ConstKey = "dsd_lsbf";
        private const string ConstDescription = "DSD (Direct Stream Digital), least significant bit first";

        /// <summary>
        /// Two flags, DR1 and SmallLastFrame, are OR'ed onto 0 so each sits on its own line.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = 0
                                                    | GeneralCaps.DR1
                                                    | GeneralCaps.SmallLastFrame;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// A single planar float format, FLTP; the rate and layout arrays around it are empty.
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

        public dsd_lsbf() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
