/*
 * Sets up the gsm_ms decoder description for the base class. The constructor passes its key,
 * description, flags and empty sample-rate, sample-format and channel-layout arrays, together with
 * an option table that is left empty.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class gsm_ms : AudioDecoderBase
    {
        private const string ConstKey = "gsm_ms";
        private const string ConstDescription = "GSM Microsoft variant";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None | GeneralCaps.Delay; /*130*/
        /// <summary>
        /// No threading capability bit is set for this decoder.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        /// <summary>
        /// The argument order must match the base constructor's parameter order.
        /// </summary>
        public gsm_ms()
            : base(
                  ConstKey,
                  ConstDescription,
                  ConstGeneralCaps,
                  ConstThreadingCaps,
                  ConstSampleRates,
                  ConstSampleFormats,
                  ConstChannelLayouts,
                  OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
