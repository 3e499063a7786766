/*
 * Registers the G.722 ADPCM encoder with the base class using fixed capabilities: S16 samples, a
 * mono layout and no tunable options. For that reason OptionDefinitions is an empty static
 * collection that every instance passes to the base constructor.
 */
namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class g722 : AudioEncoderBase
    {
        #region Variables

        private const string ConstKey = "g722";
        private const string ConstDescription = "G.722 ADPCM";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = { };
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S16 };
        /// <summary>
        /// Mono is the only listed layout here, while flac and g726 leave this list empty.
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts = { ChannelLayouts.LayoutMono };

        #endregion

        public g722()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        { }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
