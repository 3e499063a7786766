/*
 * Declares the decoder for Discworld II BMV audio by passing fixed metadata to AudioDecoderBase:
 * its key, description, two capability flags, empty rate, format and layout lists and an empty
 * option set.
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
    public sealed class bmv_audio : AudioDecoderBase
    {
        private const string ConstKey = "bmv_audio";
        private const string ConstDescription = "Discworld II BMV audio";

        /// <summary>
        /// Two flags combine here, DR1 and VariableFrameSize; starting from 0 lets each flag sit on
        /// its own | line.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = 0
                                                    | GeneralCaps.DR1
                                                    | GeneralCaps.VariableFrameSize;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// No sample rate, format or channel layout is listed for this decoder, so all three arrays
        /// stay empty.
        /// </summary>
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

        public bmv_audio() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
