/*
 * Registers ffmpeg's 8svx_fib decoder through AudioDecoderBase. Every descriptor the base needs is
 * a compile-time constant or static array here, and the parameterless constructor passes them
 * unchanged along with this type's own empty OptionDefinitions.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class Svx8FibDecoder : AudioDecoderBase
    {
        private const string ConstKey = "8svx_fib";
        private const string ConstDescription = "8SVX fibonacci";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// The array is empty rather than null, so no sample rate is listed for this decoder, and
        /// every object of this class shares the same array instance.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.U8P,
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public Svx8FibDecoder()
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

        /// <summary>
        /// The collection is empty, so no decoder-specific options are declared.
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
