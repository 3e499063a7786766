/*
 * Describes the adpcm_agm audio decoder by passing fixed constants to AudioDecoderBase from the
 * parameterless constructor. It gives one sample format and an empty option collection. The class
 * has no properties and no other members.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// Name: adpcm_agm - ADPCM AmuseGraphics Movie
    /// </summary>
    [Serializable]
    public sealed class adpcm_agm : AudioDecoderBase
    {
        #region Constants

        private const string ConstKey = "adpcm_agm";
        private const string ConstDescription = "ADPCM AmuseGraphics Movie";
        /// <summary>
        /// Only SmallLastFrame is set; there are no threading capabilities.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        #endregion Constants

        #region Private Fields

        private static readonly SampleRates[] ConstSampleRates =
        {
        };

        /// <summary>
        /// Interleaved S16 rather than planar S16P. This is the only decoder here that lists a
        /// non-planar integer format.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.S16
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Forwards the empty static OptionDefinitions, which hides the inherited collection
        /// through new.
        /// </summary>
        public adpcm_agm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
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
