/*
 * Describes the adpcm_afc audio decoder for the option model. The parameterless constructor
 * supplies AudioDecoderBase with the key, description, SmallLastFrame capability, the S16P sample
 * format and an empty option list. There are no option properties, so the class adds nothing
 * beyond these constants.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// Name: adpcm_afc - ADPCM Nintendo Gamecube AFC
    /// </summary>
    [Serializable]
    public sealed class adpcm_afc : AudioDecoderBase
    {
        #region Constants

        /// <summary>
        /// This key is the first argument to the base constructor; the class name matches it.
        /// </summary>
        private const string ConstKey = "adpcm_afc";
        private const string ConstDescription = "ADPCM Nintendo Gamecube AFC";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        #endregion Constants

        #region Private Fields

        private static readonly SampleRates[] ConstSampleRates =
        {
        };

        /// <summary>
        /// S16P is the only format; the sample rate and channel layout arrays stay empty.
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
        /// OptionDefinitions here is the empty collection declared with new in this class,
        /// initialized before any instance is built.
        /// </summary>
        public adpcm_afc() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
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
