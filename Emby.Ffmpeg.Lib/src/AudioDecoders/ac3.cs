/*
 * Describes the ac3 audio decoder to the option model. The parameterless constructor passes
 * AudioDecoderBase fixed identity and capability values, one supported sample format (FLTP) and
 * the static OptionDefinitions collection. Five typed properties then read and write entries in
 * the inherited Options store. Each property uses its own name, through nameof, as the key. Its
 * definition is named the same way, so a rename keeps key and definition equal.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// Name: ac3 - ATSC A/52A (AC-3)
    /// </summary>
    [Serializable]
    public sealed class ac3 : AudioDecoderBase
    {
        #region Constants

        /// <summary>
        /// Every option definition in this class uses this value, marking it as a decoding option
        /// that applies to audio.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.AudioParam;
        private const string ConstKey = "ac3";
        private const string ConstDescription = "ATSC A/52A (AC-3)";
        /// <summary>
        /// These capability flags go to the base constructor as given; nothing in this class reads
        /// them.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        #endregion Constants

        #region Private Fields

        /// <summary>
        /// Left empty, as is the channel layout array, so among the three arrays only the sample
        /// format list carries an entry into the base.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates =
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.FLTP
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// OptionDefinitions here resolves to this class's static collection, not the base one,
        /// because it is declared with new. Its static initializer has run before this body, so the
        /// list passed in already holds all five definitions.
        /// </summary>
        public ac3() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Public Properties

        [Description("Enable consistent noise generation")]
        [DefaultValue(false)]
        public bool? cons_noisegen
        {
            // Reads the Bool store under the key "cons_noisegen", the same name its OptionDefBool
            // entry is built with.
            get => this.Options.Bool[nameof(cons_noisegen)];
            set => this.Options.Bool[nameof(cons_noisegen)] = value;
        }
        /// <summary>
        /// The attribute default of 1 matches the definition's default, and the definition limits
        /// the value to the range 0 through 6.
        /// </summary>
        [Description("Percentage of dynamic range compression to apply")]
        [DefaultValue(1)]
        public float? drc_scale
        {
            // Reads from the Float store, which is separate from the Bool and Int stores used by
            // the other properties, under the key "drc_scale".
            get => this.Options.Float[nameof(drc_scale)];
            set => this.Options.Float[nameof(drc_scale)] = value;
        }
        [Description("Enable heavy dynamic range compression")]
        [DefaultValue(false)]
        public bool? heavy_compr
        {
            get => this.Options.Bool[nameof(heavy_compr)];
            set => this.Options.Bool[nameof(heavy_compr)] = value;
        }
        /// <summary>
        /// Zero means the level is not applied. The definition accepts -31 through 0, matching a
        /// level given in -dBFS.
        /// </summary>
        [Description("Target level in -dBFS (0 not applied)")]
        [DefaultValue(0)]
        public int? target_level
        {
            get => this.Options.Int[nameof(target_level)];
            set => this.Options.Int[nameof(target_level)] = value;
        }
        /// <summary>
        /// This property has no DefaultValue attribute, and its definition passes null as the
        /// default.
        /// </summary>
        [Description("Request a specific channel layout from the decoder")]
        public ChannelLayouts? downmix
        {
            // Goes through the ChannelLayout store, the only property in this class that uses it.
            get => this.Options.ChannelLayout[nameof(downmix)];
            set => this.Options.ChannelLayout[nameof(downmix)] = value;
        }

        /// <summary>
        /// The Options Definitions
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefBool(nameof(cons_noisegen), "enable consistent noise generation", false, "False", ConstFlags1),
                new OptionDefFloat(nameof(drc_scale), "percentage of dynamic range compression to apply", 1, ConstFlags1, 0f, 6f),
                new OptionDefBool(nameof(heavy_compr), "enable heavy dynamic range compression", false, "False", ConstFlags1),
                new OptionDefInt(nameof(target_level), "target level in -dBFS (0 not applied)", 0, ConstFlags1, -31, 0),
                new OptionDefChannelLayout(nameof(downmix), "Request a specific channel layout from the decoder", null, ConstFlags1)
            };

        #endregion Public Properties
    }
}
