/*
 * Provides the libopencore_amrnb decoder's fixed metadata to AudioDecoderBase. The parameterless
 * constructor passes its key, description, capability and threading constants, empty sample-rate,
 * sample-format and channel-layout arrays, and an option table that defines nothing.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class libopencore_amrnb : AudioDecoderBase
    {
        private const string ConstKey = "libopencore_amrnb";
        private const string ConstDescription = "OpenCORE AMR-NB (Adaptive Multi-Rate Narrow-Band)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None | GeneralCaps.Delay; /*130*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        /// <summary>
        /// These are zero-length arrays rather than null, and as static readonly fields each is one
        /// shared array.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        public libopencore_amrnb()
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
        /// The static initializer runs before any instance constructor, so the constructor never
        /// passes a null collection here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
