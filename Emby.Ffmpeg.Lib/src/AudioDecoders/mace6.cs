/*
 * Describes the MACE 6:1 decoder to the base: the named DR1 capability, no threading caps, only
 * S16P as sample format, empty rate and layout lists and an empty option collection. All are
 * passed from the parameterless constructor.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// Matches mace3 in every value except key and description. The static arrays are allocated
    /// once per class and reused by each instance.
    /// </summary>
    [System.Serializable]
    public sealed class mace6 : AudioDecoderBase
    {
        #region Private fields

        private const string ConstKey = "mace6";
        private const string ConstDescription = "MACE (Macintosh Audio Compression/Expansion) 6:1";
        /// <summary>
        /// A named GeneralCaps member, where most siblings cast a raw number.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        /// <summary>
        /// The single sample format handed to the base.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S16P };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        #endregion

        #region Constructor

        /// <inheritdoc />
        /// <summary>
        /// Default constructor.
        /// </summary>
        public mace6()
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

    } //End of class mace6
} //End of namespace Emby.Ffmpeg.Lib.AudioDecoders
