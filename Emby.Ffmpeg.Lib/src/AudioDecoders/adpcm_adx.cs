/*
 * Describes the adpcm_adx audio decoder. Its parameterless constructor forwards a fixed key,
 * description, capability flags, the S16P sample format and an empty option collection to
 * AudioDecoderBase. The class declares no option properties.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// Name: adpcm_adx - SEGA CRI ADX ADPCM
    /// </summary>
    [Serializable]
    public sealed class adpcm_adx : AudioDecoderBase
    {
        #region Constants

        private const string ConstKey = "adpcm_adx";
        private const string ConstDescription = "SEGA CRI ADX ADPCM";
        /// <summary>
        /// Uses the same flag pair as the ac3 decoders. The other adpcm classes here list
        /// SmallLastFrame alone.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        #endregion Constants

        #region Private Fields

        /// <summary>
        /// Empty, as is the channel layout array; the base receives only the S16P format.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates =
        {
        };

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
        /// Passes this class's empty static OptionDefinitions, which hides the inherited member
        /// with new.
        /// </summary>
        public adpcm_adx() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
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
