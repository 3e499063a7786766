/*
 * Declares the ffmpeg ws_snd1 decoder's metadata for AudioDecoderBase. The parameterless
 * constructor forwards the constant key, description, flag sets and three empty lists, plus an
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
    public sealed class WestwoodSnd1Decoder : AudioDecoderBase
    {
        private const string ConstKey = "ws_snd1";
        private const string ConstDescription = "Westwood Audio (SND1)";
        /// <summary>
        /// The two flags are OR'd together, so a HasFlag check for either DR1 or ChannelConf on
        /// this value returns true.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// Unlike the two 8SVX decoder classes, this one lists no sample format.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public WestwoodSnd1Decoder()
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
