/*
 * Describes the mp1 decoder to the base class. Its parameterless constructor passes a key, a
 * description, a raw capability value, the S16P and S16 sample formats, empty rate and layout
 * lists and an empty option collection.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// Shares its description with mp1float, so only the key and sample formats tell the two apart.
    /// </summary>
    [System.Serializable]
    public sealed class mp1 : AudioDecoderBase
    {
        #region Private fields

        private const string ConstKey = "mp1";
        private const string ConstDescription = "MP1 (MPEG audio layer 1)";
        /// <summary>
        /// A raw number cast to GeneralCaps, passed unchanged.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)130;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        /// <summary>
        /// Passed to the base in this order: planar S16P, then packed S16.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S16P, SampleFormats.S16 };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        #endregion

        #region Constructor

        /// <inheritdoc />
        /// <summary>
        /// Default constructor.
        /// </summary>
        public mp1()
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

    } //End of class mp1
} //End of namespace Emby.Ffmpeg.Lib.AudioDecoders
