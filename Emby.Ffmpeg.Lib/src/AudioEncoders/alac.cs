/*
 * Registers the encoder keyed "alac" with AudioEncoderBase. It passes planar S16P or S32P sample
 * formats, mono or stereo layouts, no listed sample rates and seven integer option definitions.
 * Only the minimum and maximum prediction order get typed properties here; the other five options
 * have definitions but no property in this class.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class alac : AudioEncoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;
        private const string ConstKey = "alac";
        private const string ConstDescription = "ALAC (Apple Lossless Audio Codec)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Subframes;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly Media.Model.Enums.SampleRates[] ConstSampleRates = Array.Empty<Media.Model.Enums.SampleRates>();
        private static readonly Media.Model.Enums.SampleFormats[] ConstSampleFormats = new[]
        {
            Media.Model.Enums.SampleFormats.S16P,
            Media.Model.Enums.SampleFormats.S32P
        };

        private static readonly Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = new[]
        {
            Media.Model.Enums.ChannelLayouts.LayoutMono,
            Media.Model.Enums.ChannelLayouts.LayoutStereo
        };

        public alac() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        /// <summary>
        /// None of the seven definitions has description text. The prediction orders range from 1
        /// to 67, with defaults of 4 and 6, so the default minimum sits below the default maximum.
        /// The remaining options default to -1, the lowest value their ranges allow.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("min_prediction_order", null, 4, ConstFlags1, 1, 67),
            new OptionDefInt("max_prediction_order", null, 6, ConstFlags1, 1, 67),
            new OptionDefInt("min_coef_qlevel", null, -1, ConstFlags1, -1, 15),
            new OptionDefInt("max_coef_qlevel", null, -1, ConstFlags1, -1, 15),
            new OptionDefInt("min_partition_order", null, -1, ConstFlags1, -1, 8),
            new OptionDefInt("max_partition_order", null, -1, ConstFlags1, -1, 8),
            new OptionDefInt("estimation_order", null, -1, ConstFlags1, -1, 1),
        };

        /// <summary>
        /// Reads and writes the same "min_prediction_order" key as the definition above, and its
        /// DefaultValue of 4 mirrors that definition's default.
        /// </summary>
        [Description("The min_prediction_order")]
        [DefaultValue(4)]
        public int? min_prediction_order
        {
            get => Options.Int["min_prediction_order"];
            set => Options.Int["min_prediction_order"] = value;
        }

        [Description("The max_prediction_order")]
        [DefaultValue(6)]
        public int? max_prediction_order
        {
            get => Options.Int["max_prediction_order"];
            set => Options.Int["max_prediction_order"] = value;
        }
    }
}
