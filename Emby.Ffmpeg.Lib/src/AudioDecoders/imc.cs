/*
 * Supplies the imc decoder's metadata to AudioDecoderBase through the constructor. It forwards the
 * key, description, combined capability constant, no threading flags, a sample-format array naming
 * FLT, empty rate and layout arrays, and an option table with no entries.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class imc : AudioDecoderBase
    {
        private const string ConstKey = "imc";
        private const string ConstDescription = "IMC (Intel Music Coder)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None | GeneralCaps.Delay; /*130*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        /// <summary>
        /// Holds the single element FLT, and because the array is static readonly, one instance of
        /// it is shared.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new[] { SampleFormats.FLT };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        public imc()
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

        /// <summary>
        /// An empty collection, initialized before any constructor call reads it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
