/*
 * Describes the adpcm_ima_ws audio encoder. The constructor forwards its key, label, capability
 * flags, sample format and channel layouts, plus the static option table, to AudioEncoderBase. The
 * block_size property reads and writes the option's value in the inherited Options.Int store.
 * SmallLastFrame is set next to DR1, and the encoder takes interleaved S16 in mono or stereo.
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
    public sealed class AdpcmImaWsEncoder : AudioEncoderBase
    {
        #region Constant Declarations

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        private const string ConstKey = "adpcm_ima_ws";

        private const string ConstDescription = "ADPCM IMA Westwood";

        /// <summary>
        /// SmallLastFrame is shared here with the APM and SSI variants.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.SmallLastFrame;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// The array is empty; no rate is listed.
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
        /// The static option table is initialized before any instance, so the base receives it
        /// already filled.
        /// </summary>
        public AdpcmImaWsEncoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region Option Definitions

        /// <summary>
        /// block_size gets default 1024, the encoding and audio flags, and then 32 and 8192.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("block_size", "set the block size", 1024, ConstFlags1, 32, 8192)
        };

        #endregion

        #region Options

        /// <summary>
        /// These attributes echo the definition. Renaming the option means changing the definition,
        /// both indexer keys and this text together.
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
