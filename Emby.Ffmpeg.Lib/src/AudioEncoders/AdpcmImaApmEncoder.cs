/*
 * Describes the adpcm_ima_apm audio encoder to the encoder model. Its constants and static option
 * table go to AudioEncoderBase through the constructor. The block_size property reaches the same
 * option through the inherited Options.Int store. This encoder adds SmallLastFrame to DR1, takes
 * S16 samples only, and allows mono or stereo.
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
    public sealed class AdpcmImaApmEncoder : AudioEncoderBase
    {
        #region Constant Declarations

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        private const string ConstKey = "adpcm_ima_apm";

        private const string ConstDescription = "ADPCM IMA Ubisoft APM";

        /// <summary>
        /// SmallLastFrame joins DR1 here, unlike the AMV, QuickTime, WAV, Microsoft and Shockwave
        /// Flash variants.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.SmallLastFrame;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// An empty array: no sample rate is named.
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
        /// The static OptionDefinitions property is initialized before this constructor runs, so
        /// the base receives a built collection rather than null.
        /// </summary>
        public AdpcmImaApmEncoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region Option Definitions

        /// <summary>
        /// Defines block_size with default 1024, then the encoding and audio flags, then 32 and
        /// 8192.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("block_size", "set the block size", 1024, ConstFlags1, 32, 8192)
        };

        #endregion

        #region Options

        /// <summary>
        /// The description and the default of 1024 mirror the definition. The "block_size" key must
        /// stay identical in the definition, getter and setter.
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
