/*
 * Registers the "msnsiren" decoder by passing constant data to AudioDecoderBase. Beyond its flags,
 * it lists nothing.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class msnsiren : AudioDecoderBase
    {
        private const string ConstKey = "msnsiren";
        private const string ConstDescription = "MSN Siren";
        /// <summary>
        /// DR1 and ChannelConf are the only general flags, and no threading capability is set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        /// <summary>
        /// The sample rate, sample format and channel layout arrays are all empty.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        /// <summary>
        /// The option collection is static and starts empty, so every instance shares one object.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public msnsiren()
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
    }
}
