/*
 * Registers the encoder keyed "dca" with AudioEncoderBase, passing S32 samples, five channel
 * layouts, no listed sample rates and one option. Its capability flags add ChannelConf to
 * SmallLastFrame. The single option, dca_adpcm, is defined as an integer but exposed through a
 * nullable bool property, and both address the same key in the base's option store.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class dca : AudioEncoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;
        private const string ConstKey = "dca";
        private const string ConstDescription = "DCA (DTS Coherent Acoustics)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame | GeneralCaps.ChannelConf;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly Media.Model.Enums.SampleRates[] ConstSampleRates = Array.Empty<Media.Model.Enums.SampleRates>();
        private static readonly Media.Model.Enums.SampleFormats[] ConstSampleFormats = new[]
        {
            Media.Model.Enums.SampleFormats.S32
        };

        /// <summary>
        /// Five layouts from mono up to 5.1(side); the encoder takes no more channels.
        /// </summary>
        private static readonly Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = new[]
        {
            Media.Model.Enums.ChannelLayouts.LayoutMono,
            Media.Model.Enums.ChannelLayouts.LayoutStereo,
            Media.Model.Enums.ChannelLayouts.Layout22,
            Media.Model.Enums.ChannelLayouts.Layout5Point0,
            Media.Model.Enums.ChannelLayouts.Layout5Point1
        };

        public dca() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        /// <summary>
        /// The range of 0 to 1 with a default of 0 lets this integer option act as an on/off
        /// switch, matching the DefaultValue(false) on the property below.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("dca_adpcm", "Use ADPCM encoding", 0, ConstFlags1, 0, 1)
        };

        [Description("Use ADPCM encoding")]
        [DefaultValue(false)]
        public bool? dca_adpcm
        {
            // Goes through the Bool view of the options rather than Int, although the definition
            // above is an OptionDefInt.
            get => Options.Bool["dca_adpcm"];
            set => Options.Bool["dca_adpcm"] = value;
        }
    }
}
