/*
 * Describes the adpcm_ima_wav audio encoder. The constructor passes its key, label, capability
 * flags, accepted format and layouts, and the static option table to AudioEncoderBase. The
 * block_size property exposes the option through the inherited Options.Int store keyed by
 * "block_size". Like the QuickTime variant, it takes the planar S16P format rather than
 * interleaved S16, in mono or stereo.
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
    public sealed class AdpcmImaWavEncoder : AudioEncoderBase
    {
        #region Constant Declarations

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        private const string ConstKey = "adpcm_ima_wav";

        private const string ConstDescription = "ADPCM IMA WAV";

        /// <summary>
        /// Only DR1 is set here.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// No sample rate is named, because the array is empty.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = { };

        /// <summary>
        /// The input is planar: each channel's 16-bit samples sit in their own plane.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
{
SampleFormats.S16P
};

        private static readonly ChannelLayouts[] ConstChannelLayouts =
{
ChannelLayouts.LayoutMono,
ChannelLayouts.LayoutStereo
};

        #endregion

        #region Constructors

        /// <summary>
        /// OptionDefinitions, a static property, exists before this constructor runs, so it can be
        /// forwarded directly.
        /// </summary>
        public AdpcmImaWavEncoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region Option Definitions

        /// <summary>
        /// Gives block_size a default of 1024, the encoding and audio flags, and the values 32 and
        /// 8192.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("block_size", "set the block size", 1024, ConstFlags1, 32, 8192)
        };

        #endregion

        #region Options

        /// <summary>
        /// The description and default repeat the definition. The getter and setter must use the
        /// same "block_size" key the definition declares.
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
