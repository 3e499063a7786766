/*
 * Carries ffmpeg's wmav2 decoder descriptor into AudioDecoderBase. Its flags and format equal the
 * wmav1 class and differ only in key and description, and the constructor forwards them with empty
 * lists and no options.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class wmav2 : AudioDecoderBase
    {
        /// <summary>
        /// This is the identifier string for the decoder, passed as the base constructor's first
        /// argument.
        /// </summary>
        private const string ConstKey = "wmav2";
        private const string ConstDescription = "Windows Media Audio 2";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.FLTP,
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public wmav2()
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
        /// The new modifier hides the inherited member, so reaching OptionDefinitions through the
        /// base type does not return this collection.
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
