/*
 * Describes the AAC decoder with FLTP output as fixed capabilities plus two tunable options. Key,
 * description, capability flags and format lists are constants handed once to the AudioDecoderBase
 * constructor, along with the static option definitions. The two nullable properties read and
 * write integer entries in the inherited Options store under the same names the definitions use. A
 * property, its DefaultValueAttribute and its OptionDefEnum entry therefore have to change
 * together.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using ConstFlags1 = Emby.Ffmpeg.Model.Enums.AvOptionFlags;
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    // ReSharper disable UnusedMember.Global
    /// <summary>
    /// AAC (Advanced Audio Coding)
    /// </summary>
    [System.SerializableAttribute]
    public sealed class aac : AudioDecoderBase
    {
        #region Options
        /// <summary>
        /// Member values are the raw integers stored for dual_mono_mode. The property getter
        /// returns null when Options.Int holds nothing and otherwise casts, so a stored 2 comes
        /// back as sub. Assigning null stores null. Casting an int to an enum never throws in C#,
        /// so an out-of-set number such as 5 comes back as an unnamed enum value.
        /// </summary>
        public enum dual_mono_modeEnum
        {
            /// <summary>
            /// Autoselection
            /// </summary>
            [DescriptionAttribute("Autoselection")]
            auto = -1,
            /// <summary>
            /// Select Main/Left channel
            /// </summary>
            [DescriptionAttribute("Select Main/Left channel")]
            main = 1,
            /// <summary>
            /// Select Sub/Right channel
            /// </summary>
            [DescriptionAttribute("Select Sub/Right channel")]
            sub = 2,
            /// <summary>
            /// Select both channels
            /// </summary>
            [DescriptionAttribute("Select both channels")]
            both = 0,
        }

        /// <summary>
        /// Select the channel to decode for dual mono
        /// </summary>
        [DescriptionAttribute("Select the channel to decode for dual mono")]
        [DefaultValueAttribute(-1)]
        public dual_mono_modeEnum? dual_mono_mode { get { Int32? v=Options.Int["dual_mono_mode"]; if(!v.HasValue) { return null; } return (dual_mono_modeEnum)v;} set { Options.Int["dual_mono_mode"] = (Int32?)value; } }
        public enum channel_orderEnum
        {
            /// <summary>
            /// Normal libavcodec channel order
            /// </summary>
            [DescriptionAttribute("Normal libavcodec channel order")]
            @default = 0,
            /// <summary>
            /// Order in which the channels are coded in the bitstream
            /// </summary>
            [DescriptionAttribute("Order in which the channels are coded in the bitstream")]
            coded = 1,
        }

        /// <summary>
        /// Order in which the channels are to be exported
        /// </summary>
        [DescriptionAttribute("Order in which the channels are to be exported")]
        [DefaultValueAttribute(0)]
        public channel_orderEnum? channel_order { get { Int32? v=Options.Int["channel_order"]; if(!v.HasValue) { return null; } return (channel_orderEnum)v;} set { Options.Int["channel_order"] = (Int32?)value; } }
        #endregion
        /// <summary>
        /// This combined flag set is stamped on both option definitions and on every enum value
        /// inside them. The constant shares its name with the using alias for AvOptionFlags.
        /// </summary>
        private const ConstFlags1 ConstFlags1 = (ConstFlags1.Decoding | ConstFlags1.AudioParam);
        private const string ConstKey = "aac";
        private const string ConstDescription = "AAC (Advanced Audio Coding)";
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.DR1 | GeneralCaps.ChannelConf);
        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);
        /// <summary>
        /// No sample rates are listed, and the channel layout array below is empty as well; both
        /// are passed as empty arrays, not null.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.FLTP,
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };
        /// <summary>
        /// The collection is built once per type and shared by every instance through the base
        /// constructor. For dual_mono_mode, the default -1 selects auto, and the -1 and 2 that
        /// follow are the lowest and highest of its four values. channel_order defaults to 0, with
        /// 1 as its highest value. Each integer-name pair here has to match the enum members, since
        /// the properties cast stored numbers straight to the enum.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefEnum("dual_mono_mode", "Select the channel to decode for dual mono", -1, ConstFlags1, -1, 2, null, new EnumValueCollection
            {
                { -1, "auto", "Autoselection", ConstFlags1 },
                { 1, "main", "Select Main/Left channel", ConstFlags1 },
                { 2, "sub", "Select Sub/Right channel", ConstFlags1 },
                { 0, "both", "Select both channels", ConstFlags1 },
            }),
            new OptionDefEnum("channel_order", "Order in which the channels are to be exported", 0, ConstFlags1, null, 1, null, new EnumValueCollection
            {
                { 0, "default", "Normal libavcodec channel order", ConstFlags1 },
                { 1, "coded", "Order in which the channels are coded in the bitstream", ConstFlags1 },
            }),
        };
        /// <summary>
        /// The constructor only forwards constants, so every instance starts with the same
        /// capabilities and the same shared OptionDefinitions.
        /// </summary>
        public aac() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }
    // ReSharper restore UnusedMember.Global
}
