/*
 * Describes the ffmpeg 8svx_exp audio decoder as a fixed record. Constants and static arrays hold
 * its key, label, capability flags, sample rates, sample formats and channel layouts, and the
 * parameterless constructor hands them all to AudioDecoderBase with an empty option set.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class Svx8ExpDecoder : AudioDecoderBase
    {
        private const string ConstKey = "8svx_exp";
        private const string ConstDescription = "8SVX exponential";
        /// <summary>
        /// Only the DR1 flag is set, and ThreadingCaps.None below declares no frame or slice
        /// threading.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// This single entry declares planar unsigned 8-bit as the only output format.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.U8P,
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public Svx8ExpDecoder()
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
