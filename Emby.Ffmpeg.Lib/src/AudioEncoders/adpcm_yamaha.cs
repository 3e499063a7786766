/*
 * Registers the encoder keyed "adpcm_yamaha" by passing fixed capability, format and option tables
 * to AudioEncoderBase through the constructor. It accepts S16 samples in mono or stereo and lists
 * no sample rates. It offers a single integer option, block_size, which a typed property reads and
 * writes in the base's option store.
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
    public sealed class adpcm_yamaha : AudioEncoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;
        private const string ConstKey = "adpcm_yamaha";
        private const string ConstDescription = "ADPCM Yamaha";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly Media.Model.Enums.SampleRates[] ConstSampleRates = Array.Empty<Media.Model.Enums.SampleRates>();
        private static readonly Media.Model.Enums.SampleFormats[] ConstSampleFormats = new[]
        {
            Media.Model.Enums.SampleFormats.S16
        };

        private static readonly Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = new[]
        {
            Media.Model.Enums.ChannelLayouts.LayoutMono,
            Media.Model.Enums.ChannelLayouts.LayoutStereo
        };

        public adpcm_yamaha() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        /// <summary>
        /// The block_size definition allows values from 32 to 8192, with a default of 1024. The
        /// property below uses the same key string, so renaming one without the other would split
        /// them apart.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("block_size", "set the block size", 1024, ConstFlags1, 32, 8192)
        };

        [Description("Set the block size")]
        [DefaultValue(1024)]
        public int? block_size
        {
            get => Options.Int["block_size"];
            set => Options.Int["block_size"] = value;
        }
    }
}
