/*
 * Describes the DTS Coherent Acoustics decoder and exposes its three decoder options as typed
 * properties. The static OptionDefinitions collection declares core_only, channel_order and
 * downmix with names, help text, defaults and flags. The constructor passes that collection to
 * AudioDecoderBase together with the constant key, description and capability flags. Each property
 * reads and writes the inherited Options store under its own name, so a property works only while
 * its name matches a definition in the collection.
 */
using System;
using System.ComponentModel;
using System.Linq;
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
    public sealed class dca : AudioDecoderBase
    {
        /// <summary>
        /// Every option and enum value below shares these flags, marking them as audio parameters
        /// used when decoding.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam |
                                                            AvOptionFlags.Decoding;

        private const string ConstKey = "dca";
        private const string ConstDescription = "DCA (DTS Coherent Acoustics)";

        private const GeneralCaps ConstGeneralCaps = 0
                                                    | GeneralCaps.DR1
                                                    | GeneralCaps.VariableFrameSize;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        /// <summary>
        /// Mirrors the two channel_order values of the option definition; the @ is needed because
        /// default is a C# keyword.
        /// </summary>
        public enum channel_orderEnum
        {
            [Description("Normal libavcodec channel order")]
            @default = 0,
            [Description("Order in which the channels are coded in the bitstream")]
            coded = 1
        }
        /// <summary>
        /// The min 0 and max 1 on channel_order bound the integer to the two listed values. The
        /// downmix option has null as its default, so no layout is requested unless one is set.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("core_only", 
                @"Decode core only without extensions", 
                false, 
                ConstFlags1),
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
            new OptionDefChannelLayout("downmix", 
                @"Request a specific channel layout from the decoder", 
                null, 
                ConstFlags1),
        };

        public dca() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        [Description("Decode core only without extensions")]
        [DefaultValue(false)]
        public bool? core_only
        {
            // nameof keeps the key equal to the property name, core_only, which is the name given
            // in OptionDefBool.
            get => Options.Bool[nameof(core_only)];
            set => Options.Bool[nameof(core_only)] = value;
        }
        
        [Description("Order in which the channels are to be exported")]
        [DefaultValue(0)]
        public channel_orderEnum? channel_order
        {
            // The nullable enum is cast to int? and back, so setting coded stores 1, and a null
            // value passes through as null.
            get => (channel_orderEnum?)Options.Int[nameof(channel_order)];
            set => Options.Int[nameof(channel_order)] = (int?)value;
        }
        
        [Description("Request a specific channel layout from the decoder")]
        public ChannelLayouts? downmix
        {
            get => Options.ChannelLayout[nameof(downmix)];
            set => Options.ChannelLayout[nameof(downmix)] = value;
        }
    }
}
