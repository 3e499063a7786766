/*
 * Describes the adpcm_argo audio decoder to the option model. The constructor hands
 * AudioDecoderBase fixed constants, the S16P sample format and an empty option collection. The
 * class declares no properties, so no entries in the inherited Options store are exposed.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// Name: adpcm_argo - ADPCM Argonaut Games
    /// </summary>
    [Serializable]
    public sealed class adpcm_argo : AudioDecoderBase
    {
        #region Constants

        private const string ConstKey = "adpcm_argo";
        private const string ConstDescription = "ADPCM Argonaut Games";
        /// <summary>
        /// SmallLastFrame with no threading capability, the same pair as the other
        /// SmallLastFrame-only adpcm classes here.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        #endregion Constants

        #region Private Fields

        private static readonly SampleRates[] ConstSampleRates =
        {
        };

        /// <summary>
        /// Planar 16-bit integer is the one format; the sample rate and channel layout arrays are
        /// left empty.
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
        /// Passes this class's empty static OptionDefinitions, declared with new so it hides the
        /// inherited collection.
        /// </summary>
        public adpcm_argo() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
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
