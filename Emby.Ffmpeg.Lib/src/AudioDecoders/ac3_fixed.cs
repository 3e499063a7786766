/*
 * Describes the ac3_fixed audio decoder. Its key, description, capability flags and single planar
 * 16-bit integer format (S16P) go to AudioDecoderBase from the parameterless constructor, along
 * with the static OptionDefinitions list. Four typed properties read and write the inherited
 * Options store under keys taken from nameof, which match the names given to the definitions. The
 * options mirror the ac3 class except for the sample format and the absence of target_level.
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
    /// Name: ac3_fixed - ATSC A/52A (AC-3)
    /// </summary>
    [Serializable]
    public sealed class ac3_fixed : AudioDecoderBase
    {
        #region Constants

        /// <summary>
        /// Applied to each of the four definitions in this class: a decoding flag combined with an
        /// audio flag.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.AudioParam;
        private const string ConstKey = "ac3_fixed";
        private const string ConstDescription = "ATSC A/52A (AC-3)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        #endregion Constants

        #region Private Fields

        private static readonly SampleRates[] ConstSampleRates =
        {
        };

        /// <summary>
        /// The only entry across the three arrays; sample rates and channel layouts are left empty.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.S16P
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// OptionDefinitions here is this class's own static collection, declared with new to hide
        /// the inherited one. It is filled by its initializer before this body runs.
        /// </summary>
        public ac3_fixed() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Public Properties

        [Description("Enable consistent noise generation")]
        [DefaultValue(false)]
        public bool? cons_noisegen
        {
            // Reads the Bool store under "cons_noisegen", the same key its definition is named
            // with.
            get => this.Options.Bool[nameof(cons_noisegen)];
            set => this.Options.Bool[nameof(cons_noisegen)] = value;
        }
        /// <summary>
        /// Both the attribute and the definition default to 1, and the definition bounds the value
        /// to 0 through 6.
        /// </summary>
        [Description("Percentage of dynamic range compression to apply")]
        [DefaultValue(1)]
        public float? drc_scale
        {
            // Stored in the Float store under "drc_scale".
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
        /// No attribute default here; the definition passes null instead.
        /// </summary>
        [Description("Request a specific channel layout from the decoder")]
        public ChannelLayouts? downmix
        {
            // Reads the ChannelLayout store, keyed by the property name like the other three
            // properties.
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
                new OptionDefChannelLayout(nameof(downmix), "Request a specific channel layout from the decoder", null, ConstFlags1)
            };

        #endregion Public Properties
    }
}
