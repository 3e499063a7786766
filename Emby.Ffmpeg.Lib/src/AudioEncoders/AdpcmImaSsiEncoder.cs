/*
 * Describes the adpcm_ima_ssi audio encoder to the encoder model. The constructor hands
 * AudioEncoderBase the encoder's key, label, capability flags, sample format and channel layouts,
 * together with the static option table. The block_size property gets and sets that option's value
 * through the inherited Options.Int store under the same name. It sets SmallLastFrame alongside
 * DR1, takes S16 input only, and allows mono or stereo.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class AdpcmImaSsiEncoder : AudioEncoderBase
    {
        #region Constant Declarations

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        private const string ConstKey = "adpcm_ima_ssi";

        private const string ConstDescription = "ADPCM IMA Simon & Schuster Interactive";

        /// <summary>
        /// This is one of three variants here, with APM and Westwood, that add SmallLastFrame.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.SmallLastFrame;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// The array is left empty, so no sample rate is named.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = { };

        private static readonly SampleFormats[] ConstSampleFormats =
{
SampleFormats.S16
};

        private static readonly ChannelLayouts[] ConstChannelLayouts =
{
ChannelLayouts.LayoutMono,
ChannelLayouts.LayoutStereo
};

        #endregion

        #region Constructors

        /// <summary>
        /// Static initialization completes before this base call, so the option table passed here
        /// is non-null.
        /// </summary>
        public AdpcmImaSsiEncoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region Option Definitions

        /// <summary>
        /// Registers block_size with default 1024, the encoding and audio flags, then 32 and 8192.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("block_size", "set the block size", 1024, ConstFlags1, 32, 8192)
        };

        #endregion

        #region Options

        /// <summary>
        /// The attributes duplicate the definition's text and default of 1024. Keep all three
        /// places, and the indexer keys, consistent.
        /// </summary>
        [Description("Set the block size")]
        [DefaultValue(1024)]
        public int? block_size
        {
            get
            {
                return Options.Int["block_size"];
            }
            set
            {
                Options.Int["block_size"] = value;
            }
        }

        #endregion
    }
}
