/*
 * Declares ffmpeg's vorbis decoder to AudioDecoderBase. The parameterless constructor passes the
 * constant key and description, the DR1 and ChannelConf flags, three empty static lists and an
 * empty option collection.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class vorbis : AudioDecoderBase
    {
        private const string ConstKey = "vorbis";
        private const string ConstDescription = "Vorbis";
        /// <summary>
        /// This is the same flag pair as the ws_snd1 class, so a HasFlag(GeneralCaps.ChannelConf)
        /// test on this value is true.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// No sample format is listed, so this class does not pin the format.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        /// <summary>
        /// The constructor takes no arguments, and every instance gets the same static arrays.
        /// </summary>
        public vorbis()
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
