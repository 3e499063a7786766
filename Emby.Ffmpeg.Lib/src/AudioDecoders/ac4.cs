/*
 * Describes the ac4 audio decoder for the option model. The constructor hands AudioDecoderBase its
 * key, description, capability flags, the single FLTP sample format and the static
 * OptionDefinitions list. One integer property, presentation, reads and writes the inherited
 * Options store under its own name via nameof.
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
    /// Name: ac4 - AC-4
    /// </summary>
    [Serializable]
    public sealed class ac4 : AudioDecoderBase
    {
        #region Constants

        /// <summary>
        /// Used only by the presentation definition.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.AudioParam;
        private const string ConstKey = "ac4";
        private const string ConstDescription = "AC-4";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        #endregion Constants

        #region Private Fields

        /// <summary>
        /// Empty, like the channel layout array; only the sample format array has an entry.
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
        /// OptionDefinitions resolves to this class's static list, which hides the inherited member
        /// through new and holds one entry.
        /// </summary>
        public ac4() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The attribute default of 0 matches the definition, which accepts 0 up to int.MaxValue,
        /// so negative values fall outside its range.
        /// </summary>
        [Description("Select presentation")]
        [DefaultValue(0)]
        public int? presentation
        {
            // Reads the Int store under "presentation", the same key the single definition is
            // named with.
            get => this.Options.Int[nameof(presentation)];
            set => this.Options.Int[nameof(presentation)] = value;
        }

        /// <summary>
        /// The Options Definitions
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefInt(nameof(presentation), "select presentation", 0, ConstFlags1, 0, int.MaxValue)
            };

        #endregion Public Properties
    }
}
