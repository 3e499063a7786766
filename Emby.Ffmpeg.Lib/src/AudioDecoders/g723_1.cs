/*
 * Describes one audio decoder to AudioDecoderBase and exposes its only option. The constructor
 * forwards a key, description, capability flags, empty rate, format and layout arrays and a
 * one-entry option table, and the postfilter property then reads and writes that entry through the
 * inherited Options.Bool indexer.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;
    using System.ComponentModel;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class g723_1 : AudioDecoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Decoding; /*10*/
        private const string ConstKey = "g723_1";
        private const string ConstDescription = "G.723.1";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.Delay; /*34*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/
        
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        public g723_1()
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
        /// Because it is static, it is built before any constructor reads it. It defines one
        /// boolean, postfilter, which defaults to true and carries the audio-parameter and decoding
        /// flags.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("postfilter", "enable postfilter", true, "True", ConstFlags1),
        };

        [Description("Enable postfilter")]
        [DefaultValue(true)]
        public bool? postfilter
        {
            // This key must match the name given to OptionDefBool, and DefaultValue(true) mirrors
            // that default.
            get => this.Options.Bool["postfilter"];
            set => this.Options.Bool["postfilter"] = value;
        }
    }
}
