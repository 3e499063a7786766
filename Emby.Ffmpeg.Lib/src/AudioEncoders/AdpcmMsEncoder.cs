/*
 * Describes the adpcm_ms audio encoder to the encoder model. The constructor passes its key,
 * label, DR1 capability, S16 sample format and mono and stereo layouts, with the static option
 * table, to AudioEncoderBase. The block_size property gets and sets that option's value through
 * the inherited Options.Int store under the same name.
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
    public sealed class AdpcmMsEncoder : AudioEncoderBase
    {
        #region Constant Declarations

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        private const string ConstKey = "adpcm_ms";

        private const string ConstDescription = "ADPCM Microsoft";

        /// <summary>
        /// DR1 is the only general capability here; SmallLastFrame is not set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// No sample rate is listed, as the array is empty.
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
        /// OptionDefinitions is static and built before this constructor, so it is not null when
        /// passed.
        /// </summary>
        public AdpcmMsEncoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region Option Definitions

        /// <summary>
        /// Declares block_size with default 1024, the encoding and audio flags, and then 32 and
        /// 8192.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("block_size", "set the block size", 1024, ConstFlags1, 32, 8192)
        };

        #endregion

        #region Options

        /// <summary>
        /// The attribute default matches the definition's 1024. The "block_size" string must match
        /// in the definition, getter and setter.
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
