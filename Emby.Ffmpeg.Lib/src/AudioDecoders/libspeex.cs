/*
 * Registers the libspeex Speex decoder with the base class. Its parameterless constructor passes
 * fixed metadata: key, description, a capability value, no threading caps, three empty format
 * lists and an empty option collection.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// All metadata lives in private constants and static readonly fields, so every instance passes
    /// the same values and the same array objects to the base.
    /// </summary>
    [System.Serializable]
    public sealed class libspeex : AudioDecoderBase
    {
        #region Private fields

        private const string ConstKey = "libspeex";
        private const string ConstDescription = "libspeex Speex";
        /// <summary>
        /// A raw number cast to GeneralCaps. It differs from the 130 used by several sibling
        /// decoders in this document.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)170;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        #endregion

        #region Constructor

        /// <inheritdoc />
        /// <summary>
        /// Default constructor.
        /// </summary>
        public libspeex()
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

    } //End of class libspeex
} //End of namespace Emby.Ffmpeg.Lib.AudioDecoders
