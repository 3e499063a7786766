/*
 * Describes the dnxhd (VC3/DNxHD) video encoder to the options layer. The constructor hands
 * VideoEncoderBase the key, capability flags, an empty hardware-device list, four pixel formats
 * and three static option definitions. Typed properties map each option onto the inherited Options
 * store: nitris_compat to a Bool slot, ibias to an Int slot, and profile to an Int slot through
 * profileEnum. The profile mapping depends on the integers in the definition's entries matching
 * the enum member values.
 */
#pragma warning disable CS1591

using System;
using System.ComponentModel;
using System.Text;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Codec dnxhd - VC3/DNxHD
    /// </summary>
    [Serializable]
    public sealed class DnxhdEncoder : VideoEncoderBase
    {
        #region Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "dnxhd";
        private const string ConstDescription = "VC3/DNxHD";
        
        /// <summary>
        /// DR1 and slice-thread capability are declared, with both frame and slice threading.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.SliceThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame | ThreadingCaps.Slice;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        
        /// <summary>
        /// One 8-bit and three 10-bit formats are accepted; the 10-bit ones are little-endian,
        /// while yuv422p is Unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] 
        {
            new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.gbrp10, Endian.LittleEndian),
        };
        #endregion

        public DnxhdEncoder() : 
            base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("nitris_compat", "encode with Avid Nitris compatibility", false, "False", ConstFlags1),
            new OptionDefInt("ibias", "intra quant bias", 0, ConstFlags1, int.MinValue, int.MaxValue),
            new OptionDefEnum("profile", "", 0, ConstFlags1, 0, 5, null, new EnumValueCollection
            {
                { (int)profileEnum.Dnxhd, "dnxhd", null, ConstFlags1 },
                { (int)profileEnum.Dnxhr444, "dnxhr_444", null, ConstFlags1 },
                { (int)profileEnum.DnxhrHqx, "dnxhr_hqx", null, ConstFlags1 },
                { (int)profileEnum.DnxhrHq, "dnxhr_hq", null, ConstFlags1 },
                { (int)profileEnum.DnxhrSq, "dnxhr_sq", null, ConstFlags1 },
                { (int)profileEnum.DnxhrLb, "dnxhr_lb", null, ConstFlags1 },
            }),
        };
        
        #region Public Properties

        [Description("Encode with Avid Nitris compatibility")]
        [DefaultValue(false)]
        public bool? nitris_compat
        {
            get => Options.Bool["nitris_compat"];
            set => Options.Bool["nitris_compat"] = value;
        }

        [Description("Intra quant bias")]
        [DefaultValue(0)]
        public int? ibias
        {
            get => Options.Int["ibias"];
            set => Options.Int["ibias"] = value;
        }

        /// <summary>
        /// The property's description comes from this attribute, not from the empty definition
        /// text.
        /// </summary>
        [Description("The profile")]
        [DefaultValue(0)]
        public profileEnum? profile
        {
            // Null stays null, and other stored integers are cast without a membership check, so a
            // stored 4 reads back as DnxhrHqx.
            get => Options.Int["profile"] == null ? (profileEnum?)null : (profileEnum?)Options.Int["profile"];
            set => Options.Int["profile"] = value == null ? (int?)null : (int?)((int?)value);
        }

        /// <summary>
        /// Declaration order is not numeric order: Dnxhd is 0, but the DNxHR members run from 5
        /// down to 1. Code that depends on these values must use the numbers, not the member
        /// position.
        /// </summary>
        public enum profileEnum
        {
            [Description("The dnxhd value")]
            Dnxhd = 0,
            
            [Description("The dnxhr_444 value")]
            Dnxhr444 = 5,
            
            [Description("The dnxhr_hqx value")]
            DnxhrHqx = 4,
            
            [Description("The dnxhr_hq value")]
            DnxhrHq = 3,
            
            [Description("The dnxhr_sq value")]
            DnxhrSq = 2,
            
            [Description("The dnxhr_lb value")]
            DnxhrLb = 1,
        }

        #endregion

    }
}
#pragma warning restore CS1591
