/*
 * Describes the ilbc decoder to its base class through constants and static arrays that the
 * parameterless constructor forwards unchanged. It declares no sample rates, formats, channel
 * layouts or options of its own.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class ilbc : AudioDecoderBase
    {
        private const string ConstKey = "ilbc";
        private const string ConstDescription = "iLBC (Internet Low Bitrate Codec)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None | GeneralCaps.Delay; /*130*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        /// <summary>
        /// Zero-length arrays are passed rather than null.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        public ilbc()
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
        /// Kept empty but not null, and, being static, built before the constructor passes it on,
        /// so all instances share it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
