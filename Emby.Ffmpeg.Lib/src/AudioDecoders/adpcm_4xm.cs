/*
 * Describes the adpcm_4xm audio decoder to the option model. The parameterless constructor passes
 * AudioDecoderBase its key and description, the SmallLastFrame capability, the S16P sample format
 * and an empty option list. No properties are declared, and the option list has no entries.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// Name: adpcm_4xm - ADPCM 4X Movie
    /// </summary>
    [Serializable]
    public sealed class adpcm_4xm : AudioDecoderBase
    {
        #region Constants

        private const string ConstKey = "adpcm_4xm";
        private const string ConstDescription = "ADPCM 4X Movie";
        /// <summary>
        /// SmallLastFrame alone, without the DrawHorizBand flag that the ac3 classes also set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        #endregion Constants

        #region Private Fields

        /// <summary>
        /// Sample rates and channel layouts are empty arrays; S16P is the one format given.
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
        /// Even though the collection is empty, this class declares OptionDefinitions with new. The
        /// argument here therefore refers to this class's collection, not the inherited one.
        /// </summary>
        public adpcm_4xm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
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
