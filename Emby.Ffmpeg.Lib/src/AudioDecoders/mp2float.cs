/*
 * Describes the mp2float decoder to the base class. Its parameterless constructor passes a key, a
 * description, a raw capability value, the FLTP and FLT sample formats, empty rate and layout
 * lists and an empty option collection.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// Uses the same description text as mp2, so the key and the float formats are what set it
    /// apart.
    /// </summary>
    [System.Serializable]
    public sealed class mp2float : AudioDecoderBase
    {
        #region Private fields

        private const string ConstKey = "mp2float";
        private const string ConstDescription = "MP2 (MPEG audio layer 2)";
        /// <summary>
        /// A raw number cast to GeneralCaps rather than a named member.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)130;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        /// <summary>
        /// Passed to the base in this order: planar FLTP first, then packed FLT.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.FLTP, SampleFormats.FLT };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        #endregion

        #region Constructor

        /// <inheritdoc />
        /// <summary>
        /// Default constructor.
        /// </summary>
        public mp2float()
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

    } //End of class mp2float
} //End of namespace Emby.Ffmpeg.Lib.AudioDecoders
