/*
 * Declares the pcm_zork audio decoder: its constructor hands a fixed key, description, capability
 * flags, U8 sample format, empty rate and layout arrays and an empty option collection to
 * AudioDecoderBase. Static members are initialized before the first instance constructor runs, so
 * the base call always receives them populated.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_zork : AudioDecoderBase
    {
        #region Constructors

        public pcm_zork()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Constants

        private const string ConstKey = "pcm_zork";

        private const string ConstDescription = "PCM Zork";

        private static readonly SampleRates[] ConstSampleRates = {};

        /// <summary>
        /// U8 is the single sample format listed; adding formats means adding entries to this
        /// array.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = {SampleFormats.U8,};

        private static readonly ChannelLayouts[] ConstChannelLayouts = {};

        /// <summary>
        /// Subframes is the only general capability flag set, and threading support is declared as
        /// none.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Subframes;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        #endregion Constants



        #region AvOption Definitions

        /// <summary>
        /// The collection is empty, so this decoder exposes no options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
            {
            };

        #endregion AvOption Definitions

        #region Fields



        #endregion Fields
    }
}
