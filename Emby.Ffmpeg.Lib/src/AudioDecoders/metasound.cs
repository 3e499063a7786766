/*
 * Describes the metasound decoder to the base class. Its parameterless constructor passes a key, a
 * description, a raw capability value, no threading caps, one planar float sample format, empty
 * rate and layout lists and an empty option collection.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// The static fields and the OptionDefinitions initializer are set up before the first
    /// instance, so the constructor always has non-null arrays and a non-null collection to pass
    /// on.
    /// </summary>
    [System.Serializable]
    public sealed class metasound : AudioDecoderBase
    {
        #region Private fields

        private const string ConstKey = "metasound";
        private const string ConstDescription = "Voxware MetaSound";
        /// <summary>
        /// A raw number cast to GeneralCaps rather than a named member.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)130;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        /// <summary>
        /// FLTP is the only sample format listed.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.FLTP };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        #endregion

        #region Constructor

        /// <inheritdoc />
        /// <summary>
        /// Default constructor.
        /// </summary>
        public metasound()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
                   ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region Public properties    

        /// <summary>
        /// Option Definitions used to map AV Option properties from Decoders.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #endregion

    } //End of class metasound
} //End of namespace Emby.Ffmpeg.Lib.AudioDecoders
