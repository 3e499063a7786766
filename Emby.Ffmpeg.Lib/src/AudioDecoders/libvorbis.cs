/*
 * Describes the libvorbis decoder to the base class, passing constant metadata and an empty option
 * collection from its parameterless constructor.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// The static OptionDefinitions initializer runs before any instance constructor, so the
    /// collection passed to the base is never null here.
    /// </summary>
    [System.Serializable]
    public sealed class libvorbis : AudioDecoderBase
    {
        #region Private fields

        private const string ConstKey = "libvorbis";
        /// <summary>
        /// The description is the same text as the key.
        /// </summary>
        private const string ConstDescription = "libvorbis";
        /// <summary>
        /// A raw number cast to GeneralCaps, passed through unchanged.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)136;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Empty arrays, not null, are passed for rates, formats and layouts.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        #endregion

        #region Constructor

        /// <inheritdoc />
        /// <summary>
        /// Default constructor.
        /// </summary>
        public libvorbis()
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

    } //End of class libvorbis
} //End of namespace Emby.Ffmpeg.Lib.AudioDecoders
