/*
 * Describes the "evrc" audio decoder and exposes its one option, postfilter, as a typed property.
 * A single boolean option definition is built from constants: key, help text, a default of true
 * with its text form, and the decoding and audio flags. The constructor hands that collection to
 * AudioDecoderBase along with the static capability data. The postfilter property then reads and
 * writes the live value through Options.Bool, indexed by the option key.
 */
using Emby.Ffmpeg.Model.Features;
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class evrc : AudioDecoderBase
    {
        #region Constructors

        public evrc() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The constants used here are compile-time values inlined into this initializer, so
        /// declaring them further down the class is harmless.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool(ConstOption23, ConstOption24, new bool?(ConstOption25), ConstOption26, ConstFlags1)
        };

        /// <summary>
        /// Enable postfilter.
        /// </summary>
        [Description("Enable postfilter"), DefaultValue(true)]
        public bool? postfilter
        {
            // ConstOption35 repeats ConstOption23. If they diverge, this property reads a key that
            // has no definition.
            get => Options.Bool[ConstOption35];
            // The property is bool?, so a null assignment is passed to the indexer unchanged
            // rather than turned into false.
            set => Options.Bool[ConstOption35] = value;
        }

        #endregion Public Properties

        #region Private Fields

        private static readonly SampleRates[] ConstSampleRates = {
        };

        private static readonly SampleFormats[] ConstSampleFormats = {
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = {
        };

        private const string ConstKey = "evrc";
        private const string ConstDescription = "EVRC (Enhanced Variable Rate Codec)";
        private const GeneralCaps ConstGeneralCaps = ((GeneralCaps)(GeneralCaps.DR1 | GeneralCaps.ChannelConf));
        private const ThreadingCaps ConstThreadingCaps = ((ThreadingCaps)(ThreadingCaps.None));
        /// <summary>
        /// The option is flagged as an audio decoding parameter, the same flag set the other
        /// decoders use.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = ((AvOptionFlags)(AvOptionFlags.Decoding | AvOptionFlags.AudioParam));
        private const string ConstOption23 = "postfilter";
        private const string ConstOption24 = "enable postfilter";
        private const bool ConstOption25 = (bool)true;
        private const string ConstOption26 = "True";
        private const string ConstOption35 = "postfilter";

        #endregion Private Fields
    }
}
