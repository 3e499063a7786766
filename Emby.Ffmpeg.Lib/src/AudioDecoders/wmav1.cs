/*
 * Declares ffmpeg's wmav1 decoder for AudioDecoderBase. The parameterless constructor passes the
 * constant key, description, DR1 | Delay flags and a single planar float format, plus empty rate
 * and layout lists and an empty option set.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class wmav1 : AudioDecoderBase
    {
        private const string ConstKey = "wmav1";
        private const string ConstDescription = "Windows Media Audio 1";
        /// <summary>
        /// Delay is set but Subframes is not, so a HasFlag(GeneralCaps.Subframes) check here
        /// returns false.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.FLTP,
        };

        /// <summary>
        /// The array is empty, so no channel layout is listed, and every instance shares it.
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public wmav1()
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

        public new static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
