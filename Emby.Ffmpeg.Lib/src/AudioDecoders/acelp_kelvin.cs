/*
 * Describes the acelp.kelvin audio decoder by passing fixed values to AudioDecoderBase from the
 * parameterless constructor. All three capability arrays and the option list are empty, so the
 * class declares no properties of its own.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// Name: acelp.kelvin - Sipro ACELP.KELVIN
    /// </summary>
    [Serializable]
    public sealed class acelp_kelvin : AudioDecoderBase
    {
        #region Constants

        /// <summary>
        /// The key keeps the dot, which a C# class name cannot contain; the class name has an
        /// underscore in its place.
        /// </summary>
        private const string ConstKey = "acelp.kelvin";
        private const string ConstDescription = "Sipro ACELP.KELVIN";
        /// <summary>
        /// Among the decoders in this folder, this is the only class whose flags include Delay.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        #endregion Constants

        #region Private Fields

        private static readonly SampleRates[] ConstSampleRates =
        {
        };

        /// <summary>
        /// Unlike the other classes here, even the sample format array is empty.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Passes the empty static OptionDefinitions, declared with new so it hides the inherited
        /// collection.
        /// </summary>
        public acelp_kelvin() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        /// <summary>
        /// The Options Definitions
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
            };
    }
}
