/*
 * Describes the adpcm_ima_amv audio encoder. The constructor passes its key, label, capability
 * flags, accepted sample formats and channel layouts, and the static option table to
 * AudioEncoderBase. The block_size property then reads and writes that option through the
 * inherited Options.Int store. The encoder lists one sample format, S16, and mono and stereo
 * layouts.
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
    public sealed class AdpcmImaAmvEncoder : AudioEncoderBase
    {
        #region Constant Declarations

        /// <summary>
        /// Marks block_size as an encoding option that applies to audio.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        private const string ConstKey = "adpcm_ima_amv";

        private const string ConstDescription = "ADPCM IMA AMV";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// The array is empty, so no sample rate is listed for this encoder.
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
        /// Static initializers finish before any instance constructor runs, so OptionDefinitions is
        /// already built when it is handed to the base.
        /// </summary>
        public AdpcmImaAmvEncoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region Option Definitions

        /// <summary>
        /// Declares block_size as an integer option with default 1024 and the values 32 and 8192
        /// after the flags. The name here must match the key used by the property below.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("block_size", "set the block size", 1024, ConstFlags1, 32, 8192)
        };

        #endregion

        #region Options

        /// <summary>
        /// These attributes repeat the option's description and its default of 1024. Change them
        /// together with the definition above.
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
