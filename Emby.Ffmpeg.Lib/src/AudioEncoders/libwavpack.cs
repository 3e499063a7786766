/*
 * Declares the libwavpack audio encoder: its constructor passes a fixed key, description,
 * capability flags, S32 sample format, empty rate and layout arrays and an empty option collection
 * to AudioEncoderBase. These static values are set before any instance exists, so every instance
 * is built from the same data.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [System.Serializable]
    public sealed class libwavpack : AudioEncoderBase
    {
        #region Constructors

        public libwavpack()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Constants

        private const string ConstKey = "libwavpack";

        private const string ConstDescription = "";

        private static readonly SampleRates[] ConstSampleRates = {};

        /// <summary>
        /// S32 is the sole sample format listed for this encoder.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = {SampleFormats.S32,};

        private static readonly ChannelLayouts[] ConstChannelLayouts = {};

        /// <summary>
        /// The flags combine bitwise, so both Delay and SmallLastFrame are reported, while
        /// threading support stays at none.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.SmallLastFrame;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        #endregion Constants



        #region AvOption Definitions

        /// <summary>
        /// No options are defined, so the collection passed to the base stays empty.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
            {
            };

        #endregion AvOption Definitions

        #region Fields



        #endregion Fields
    }
}
