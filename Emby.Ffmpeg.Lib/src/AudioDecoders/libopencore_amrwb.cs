/*
 * Describes the libopencore_amrwb audio decoder to the base class. The parameterless constructor
 * passes it a key, a description, a capability value, no threading caps, empty sample-rate,
 * sample-format and channel-layout lists, and an empty option collection.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// OptionDefinitions is set by a static property initializer. That initializer runs before the
    /// first instance is created, so the collection already exists when the constructor hands it to
    /// the base.
    /// </summary>
    [System.Serializable]
    public sealed class libopencore_amrwb : AudioDecoderBase
    {
        #region Private fields

        /// <summary>
        /// Passed first to the base constructor as the identifying key, and equal to the class
        /// name.
        /// </summary>
        private const string ConstKey = "libopencore_amrwb";
        private const string ConstDescription = "OpenCORE AMR-WB (Adaptive Multi-Rate Wide-Band)";
        /// <summary>
        /// A raw number cast to GeneralCaps rather than a named member, passed to the base
        /// unchanged.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)130;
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
        public libopencore_amrwb()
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

    } //End of class libopencore_amrwb
} //End of namespace Emby.Ffmpeg.Lib.AudioDecoders
