/*
 * Describes the adpcm_ima_qt audio encoder. The constructor forwards its key, label, capabilities
 * and accepted formats and layouts, plus the static option table, to AudioEncoderBase. The
 * block_size property reads and writes the option's value in the inherited Options.Int store.
 * Unlike the S16 variants, it accepts only S16P, the planar 16-bit format, in mono or stereo.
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
    public sealed class AdpcmImaQtEncoder : AudioEncoderBase
    {
        #region Constant Declarations

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        private const string ConstKey = "adpcm_ima_qt";

        private const string ConstDescription = "ADPCM IMA QuickTime";

        /// <summary>
        /// Only DR1 is set; SmallLastFrame is absent.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// No sample rate is listed, since the array is empty.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = { };

        /// <summary>
        /// S16P is the planar layout, so each channel's samples arrive in a separate plane rather
        /// than interleaved.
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
        /// OptionDefinitions is static and is built before any instance exists, so it is ready to
        /// pass here.
        /// </summary>
        public AdpcmImaQtEncoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region Option Definitions

        /// <summary>
        /// block_size defaults to 1024 and also carries the values 32 and 8192, with the default
        /// lying between them.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("block_size", "set the block size", 1024, ConstFlags1, 32, 8192)
        };

        #endregion

        #region Options

        /// <summary>
        /// The attributes restate the definition's default. The property indexes Options.Int by the
        /// same "block_size" name as the definition.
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
