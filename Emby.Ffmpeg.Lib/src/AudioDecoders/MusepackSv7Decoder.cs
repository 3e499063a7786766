/*
 * Declares the "mpc7" Musepack decoder entirely through constants, which the parameterless
 * constructor passes straight to AudioDecoderBase without adding any per-instance state.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class MusepackSv7Decoder : AudioDecoderBase
    {
        private const string ConstKey = "mpc7";
        private const string ConstDescription = "Musepack SV7";
        /// <summary>
        /// Only DR1 is set here; unlike the "mpc8" decoder, ChannelConf is left out.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        /// <summary>
        /// S16P is the one sample format listed, while the rate and layout arrays stay empty.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.S16P
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        /// <summary>
        /// The collection is shared across instances and starts with no option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public MusepackSv7Decoder()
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
