/*
 * Describes the G.726 ADPCM encoder with fixed capabilities, S16 samples and a single integer
 * option, code_size. The option's definition lives in a static table shared by all instances. The
 * code_size property reads and writes the option's value through Options.Int under its nameof key,
 * so the property name and the definition's name string must stay equal.
 */
namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class g726 : AudioEncoderBase
    {
        #region Variables

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Encoding;
        private const string ConstKey = "g726";
        private const string ConstDescription = "G.726 ADPCM";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = { };
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S16 };
        /// <summary>
        /// The layout list is left empty, whereas g722 and g723_1 list mono.
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts = { };

        #endregion

        public g726()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        { }

        /// <summary>
        /// code_size starts at 4 and is bounded from 2 to 5, the same default the property's
        /// DefaultValue attribute states.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("code_size", "Bits per code", 4, ConstFlags1, 2, 5)
        };

        [Description("Bits per code")]
        [DefaultValue(4)]
        public int? code_size
        {
            get => Options.Int[nameof(code_size)];
            set => Options.Int[nameof(code_size)] = value;
        }
    }
}
