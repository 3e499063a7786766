/*
 * Describes the ffmpeg decoder keyed "eac3" and exposes its five decoder options as typed,
 * nullable properties. The static OptionDefinitions collection declares each option's name, help
 * text, default and flags, and for the numeric options a range; it goes to AudioDecoderBase with
 * the capability tables. Each property reads and writes the inherited Options store by an option
 * name string, so a definition and its accessor are tied only by matching text. Because the
 * collection is static, all instances share one set of definitions.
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
    public sealed class eac3 : AudioDecoderBase
    {
        #region Constructors

        public eac3() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The entries use only const values, which are compile-time constants, so their position
        /// relative to the field declarations below has no effect on initialization.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool(ConstOption23, ConstOption24, new bool?(ConstOption25), ConstOption26, ConstFlags1),
            new OptionDefFloat(ConstOption27, ConstOption28, new float?(ConstOption29), ConstFlags1, new float?(ConstOption30), new float?((float)ConstOption32)),
            new OptionDefBool(ConstOption33, ConstOption34, new bool?(ConstOption35), ConstOption36, ConstFlags1),
            new OptionDefInt(ConstOption37, ConstOption38, new int?(ConstOption39), ConstFlags1, new int?(ConstOption40), new int?(ConstOption42)),
            new OptionDefChannelLayout(ConstOption43, ConstOption45, new ChannelLayouts?(), ConstFlags1)
        };

        /// <summary>
        /// Enable consistent noise generation.
        /// </summary>
        [Description("Enable consistent noise generation"), DefaultValue(false)]
        public bool? cons_noisegen
        {
            // ConstOption50 holds the same text as ConstOption23, the definition name; changing
            // one without the other makes this property use a key that no definition declares.
            get => Options.Bool[ConstOption50];
            set => Options.Bool[ConstOption50] = value;
        }

        /// <summary>
        /// Percentage of dynamic range compression to apply.
        /// </summary>
        [Description("Percentage of dynamic range compression to apply"), DefaultValue(1)]
        public float? drc_scale
        {
            // ConstOption51 must stay equal to ConstOption27 so that this accessor and the
            // drc_scale definition use the same name.
            get => Options.Float[ConstOption51];
            set => Options.Float[ConstOption51] = value;
        }

        /// <summary>
        /// Enable heavy dynamic range compression.
        /// </summary>
        [Description("Enable heavy dynamic range compression"), DefaultValue(false)]
        public bool? heavy_compr
        {
            get => Options.Bool[ConstOption52];
            set => Options.Bool[ConstOption52] = value;
        }

        /// <summary>
        /// Target level in -dBFS (0 not applied).
        /// </summary>
        [Description("Target level in -dBFS (0 not applied)"), DefaultValue(0)]
        public int? target_level
        {
            // The setter passes the value straight to the Options indexer without a range check of
            // its own; any test against -31..0 happens outside this class.
            get => Options.Int[ConstOption53];
            set => Options.Int[ConstOption53] = value;
        }

        /// <summary>
        /// Request a specific channel layout from the decoder.
        /// </summary>
        [Description("Request a specific channel layout from the decoder")]
        public ChannelLayouts? downmix
        {
            get => Options.ChannelLayout[ConstOption64];
            set => Options.ChannelLayout[ConstOption64] = value;
        }

        #endregion Public Properties

        #region Private Fields

        private static readonly SampleRates[] ConstSampleRates = {
        };

        private static readonly SampleFormats[] ConstSampleFormats = {
            SampleFormats.FLTP
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = {
        };

        private const string ConstKey = "eac3";
        private const string ConstDescription = "ATSC A/52B (AC-3, E-AC-3)";
        private const GeneralCaps ConstGeneralCaps = ((GeneralCaps)(GeneralCaps.DR1 | GeneralCaps.CHANNEL_CONF));
        private const ThreadingCaps ConstThreadingCaps = ((ThreadingCaps)(ThreadingCaps.NONE));
        /// <summary>
        /// All five definitions share this flag value, which marks each option as both a decoding
        /// and an audio parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = ((AvOptionFlags)(AvOptionFlags.DECODING_PARAM | AvOptionFlags.AUDIO_PARAM));
        private const string ConstOption23 = "cons_noisegen";
        private const string ConstOption24 = "enable consistent noise generation";
        private const bool ConstOption25 = (bool)false;
        /// <summary>
        /// The false default in text form, passed to OptionDefBool next to the bool value;
        /// ConstOption36 plays the same role for heavy_compr.
        /// </summary>
        private const string ConstOption26 = "False";
        private const string ConstOption27 = "drc_scale";
        private const string ConstOption28 = "percentage of dynamic range compression to apply";
        private const float ConstOption29 = (float)1;
        private const float ConstOption30 = (float)0;
        /// <summary>
        /// Upper bound for drc_scale; the lower bound ConstOption30 is 0.
        /// </summary>
        private const float ConstOption32 = (float)6;
        private const string ConstOption33 = "heavy_compr";
        private const string ConstOption34 = "enable heavy dynamic range compression";
        private const bool ConstOption35 = (bool)false;
        private const string ConstOption36 = "False";
        private const string ConstOption37 = "target_level";
        private const string ConstOption38 = "target level in -dBFS (0 not applied)";
        private const int ConstOption39 = (int)0;
        /// <summary>
        /// Lower bound for target_level; together with ConstOption42 it limits the level to -31..0.
        /// </summary>
        private const int ConstOption40 = (int)-31;
        private const int ConstOption42 = (int)0;
        private const string ConstOption43 = "downmix";
        private const string ConstOption45 = "Request a specific channel layout from the decoder";
        private const string ConstOption50 = "cons_noisegen";
        private const string ConstOption51 = "drc_scale";
        private const string ConstOption52 = "heavy_compr";
        private const string ConstOption53 = "target_level";
        private const string ConstOption64 = "downmix";

        #endregion Private Fields
    }
}
