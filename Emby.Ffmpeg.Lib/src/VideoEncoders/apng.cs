/*
 * Describes the APNG encoder to the library. The constructor hands a fixed key, description, DR1
 * and Delay capability flags, an empty hardware-device list, nine pixel formats and a static table
 * of three option definitions to VideoEncoderBase. Typed properties then read and write the
 * instance's Options.Int store under the same keys that table declares.
 */
using System;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;


namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class apng : VideoEncoderBase
    {
        /// <summary>
        /// Shared by every option definition and every pred enum entry, marking each as an
        /// encoding-time video parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "apng";
        private const string ConstDescription = "APNG (Animated Portable Network Graphics) image";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Empty array: no hardware device is declared for this encoder.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        /// <summary>
        /// The 16-bit-per-channel entries (rgb48, rgba64, gray16, ya16) are tagged big-endian,
        /// while the 8-bit and palette entries leave endianness unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]{
            new PixelFormat(ColorFormats.rgb24, Endian.Unspecified),
            new PixelFormat(ColorFormats.rgba, Endian.Unspecified),
            new PixelFormat(ColorFormats.rgb48, Endian.BigEndian),
            new PixelFormat(ColorFormats.rgba64, Endian.BigEndian),
            new PixelFormat(ColorFormats.pal8, Endian.Unspecified),
            new PixelFormat(ColorFormats.gray, Endian.Unspecified),
            new PixelFormat(ColorFormats.ya8, Endian.Unspecified),
            new PixelFormat(ColorFormats.gray16, Endian.BigEndian),
            new PixelFormat(ColorFormats.ya16, Endian.BigEndian),
        };

        public apng()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Static, so it is built once and the same collection object is passed to every apng
        /// instance. Static initialization runs before the first instance constructor, so the base
        /// receives it already filled. For pred, the 0 and 5 after the flags span exactly the six
        /// listed values.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("dpi", "Set image resolution (in dots per inch)", 0, ConstFlags1, 0, 65536),
            new OptionDefInt("dpm", "Set image resolution (in dots per meter)", 0, ConstFlags1, 0, 65536),
            new OptionDefEnum("pred", "Prediction method", 0, ConstFlags1, 0,5, null, new EnumValueCollection
            {
                { 0, predEnum.none.ToString(), null, ConstFlags1 },
                { 1, predEnum.sub.ToString(), null, ConstFlags1 },
                { 2, predEnum.up.ToString(), null, ConstFlags1 },
                { 3, predEnum.avg.ToString(), null, ConstFlags1 },
                { 4, predEnum.paeth.ToString(), null, ConstFlags1 },
                { 5, predEnum.mixed.ToString(), null, ConstFlags1 }
            })
        };

        [Description("Set image resolution (in dots per inch)")]
        [DefaultValue(0)]
        public int? dpi
        {
            // The key must match the name declared in OptionDefinitions. DefaultValue(0) mirrors
            // the default given there.
            get => this.Options.Int["dpi"];
            set => this.Options.Int["dpi"] = value;
        }

        [Description("Set image resolution (in dots per meter)")]
        [DefaultValue(0)]
        public int? dpm
        {
            get => this.Options.Int["dpm"];
            set => this.Options.Int["dpm"] = value;
        }

        [Description("Prediction method")]
        [DefaultValue(0)]
        public predEnum? pred
        {
            // Nullable cast: a null stored value stays null, and a stored integer outside 0 to 5
            // becomes an unnamed predEnum value rather than throwing.
            get => (predEnum?)this.Options.Int["pred"];
            set => this.Options.Int["pred"] = (int?)value;
        }

        /// <summary>
        /// These numbers must equal the integers in the pred EnumValueCollection, because the
        /// property converts by plain cast in both directions.
        /// </summary>
        public enum predEnum
        {
            [Description("The none value")]
            none = 0,

            [Description("The sub value")]
            sub = 1,

            [Description("The up value")]
            up = 2,

            [Description("The avg value")]
            avg = 3,

            [Description("The paeth value")]
            paeth = 4,

            [Description("The mixed value")]
            mixed = 5
        }
    }
}
