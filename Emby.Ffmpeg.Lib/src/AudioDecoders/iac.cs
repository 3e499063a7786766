/*
 * Passes the iac decoder's key, description, Delay capability flag and no threading flags to
 * AudioDecoderBase. It also passes a single-entry sample-format array holding FLT, empty rate and
 * layout arrays, and an empty option table.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class iac : AudioDecoderBase
    {
        private const string ConstKey = "iac";
        private const string ConstDescription = "IAC (Indeo Audio Coder)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay; /*2*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        /// <summary>
        /// This is the only non-empty list here, and as a static readonly array its one element is
        /// shared by every instance.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new[] { SampleFormats.FLT };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        public iac()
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
