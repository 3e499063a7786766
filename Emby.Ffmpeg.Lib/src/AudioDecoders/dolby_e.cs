/*
 * Describes the Dolby E decoder and exposes its single option, channel_order, as a typed property.
 * The constructor hands the constant key, description, capability flags, FLTP sample format and
 * the static option collection to AudioDecoderBase. The property then reads and writes that option
 * through the inherited Options store by name.
 */
using System;
using System.ComponentModel;
using System.Text;


using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Logging;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class dolby_e : AudioDecoderBase
    {
        /// <summary>
        /// Shared by the option and both of its enum values, marking each as an audio parameter
        /// used while decoding.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam |
                                                            AvOptionFlags.Decoding;

        private const string ConstKey = "dolby_e";
        private const string ConstDescription = "Dolby E";

        /// <summary>
        /// DR1 and VariableFrameSize are set, each on its own | line after the 0.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = 0
                                                    | GeneralCaps.DR1
                                                    | GeneralCaps.VariableFrameSize;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats = new[]
        {
            SampleFormats.FLTP
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        /// <summary>
        /// Its values 0 and 1 line up with the EnumValueCollection entries and with the min 0, max
        /// 1 range of the definition.
        /// </summary>
        public enum channel_orderEnum
        {
            [Description("Normal libavcodec channel order")]
            @default = 0,
            [Description("Order in which the channels are coded in the bitstream")]
            coded = 1
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("channel_order", 
                @"Order in which the channels are to be exported", 
                0, 
                ConstFlags1,
                min: 0, max: 1,
                values: new EnumValueCollection
                {
                    { 0,  "default", "normal libavcodec channel order", ConstFlags1},
                    { 1,  "coded", "order in which the channels are coded in the bitstream", ConstFlags1},
                }),
        };

        public dolby_e() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        [Description("Order in which the channels are to be exported")]
        [DefaultValue(0)]
        public channel_orderEnum? channel_order
        {
            // Options.Int holds the value as int?; casting to channel_orderEnum? turns 0 into
            // @default and 1 into coded, while null stays null.
            get => (channel_orderEnum?)Options.Int[nameof(channel_order)];
            set => Options.Int[nameof(channel_order)] = (int?)value;
        }
    }
}
