/*
 * Describes the cfhd video encoder to the options layer. The parameterless constructor hands
 * VideoEncoderBase a fixed key and description, capability flags, an empty hardware-device list,
 * three accepted pixel formats and one static option definition. That option, quality, is stored
 * as an integer. The typed quality property converts between qualityEnum and the "quality" integer
 * slot in the inherited Options store, so the definition's string names and the enum's numbers
 * must stay matched.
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
    /// Codec cfhd - GoPro CineForm HD
    /// </summary>
    [Serializable]
    public sealed class CineFormHdEncoder : VideoEncoderBase
    {
        #region Fields

        /// <summary>
        /// Flag pair attached to the option definition and to each of its enum values, marking them
        /// as encoding-time video parameters.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "cfhd";
        private const string ConstDescription = "GoPro CineForm HD";
        
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SliceThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        /// <summary>
        /// A zero-length array lists no hardware device for this encoder.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        
        /// <summary>
        /// The 10- and 12-bit planar formats are declared little-endian, and gbrap12 is gbrp12 with
        /// an added alpha plane.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] 
        {
            new PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.gbrp12, Endian.LittleEndian),
            new PixelFormat(ColorFormats.gbrap12, Endian.LittleEndian),
        };
        #endregion

        /// <summary>
        /// Static initializers have all run before any instance constructor, so the arrays and
        /// OptionDefinitions passed here are already filled in, and every instance shares these
        /// same objects.
        /// </summary>
        public CineFormHdEncoder() : 
            base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Default 0 and range 0..12 cover exactly the thirteen entries below. Each entry pairs the
        /// string ffmpeg accepts, such as "film1.5", with the integer of the matching qualityEnum
        /// member, here 4.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("quality", "set quality", 0, ConstFlags1, 0, 12, null, new EnumValueCollection
            {
                { (int)qualityEnum.film3_, "film3+", null, ConstFlags1 },
                { (int)qualityEnum.film3, "film3", null, ConstFlags1 },
                { (int)qualityEnum.film2_, "film2+", null, ConstFlags1 },
                { (int)qualityEnum.film2, "film2", null, ConstFlags1 },
                { (int)qualityEnum.film1_5, "film1.5", null, ConstFlags1 },
                { (int)qualityEnum.film1_, "film1+", null, ConstFlags1 },
                { (int)qualityEnum.film1, "film1", null, ConstFlags1 },
                { (int)qualityEnum.high_, "high+", null, ConstFlags1 },
                { (int)qualityEnum.high, "high", null, ConstFlags1 },
                { (int)qualityEnum.medium_, "medium+", null, ConstFlags1 },
                { (int)qualityEnum.medium, "medium", null, ConstFlags1 },
                { (int)qualityEnum.LowPlus, "low+", null, ConstFlags1 },
                { (int)qualityEnum.Low, "low", null, ConstFlags1 },
            }),
        };
        
        #region Public Properties

        [Description("Set quality")]
        [DefaultValue(0)]
        public qualityEnum? quality
        {
            // Reads the stored integer twice. Null stays null, and any other value is cast without
            // checking that it is a declared member, so a stored 20 reads back as (qualityEnum)20.
            get => Options.Int["quality"] == null ? (qualityEnum?)null : (qualityEnum?)Options.Int["quality"];
            // Writing null stores null, and writing qualityEnum.high stores 8, the same integer
            // the definition pairs with "high".
            set => Options.Int["quality"] = value == null ? (int?)null : (int?)((int?)value);
        }

        /// <summary>
        /// Member names stand in for the option strings: a trailing underscore marks "+", film1_5
        /// marks "film1.5", and LowPlus and Low spell out the last two.
        /// </summary>
        public enum qualityEnum
        {
            [Description("The film3+ value")]
            film3_ = 0,
            
            [Description("The film3 value")]
            film3 = 1,
            
            [Description("The film2+ value")]
            film2_ = 2,
            
            [Description("The film2 value")]
            film2 = 3,
            
            [Description("The film1.5 value")]
            film1_5 = 4,
            
            [Description("The film1+ value")]
            film1_ = 5,
            
            [Description("The film1 value")]
            film1 = 6,
            
            [Description("The high+ value")]
            high_ = 7,
            
            [Description("The high value")]
            high = 8,
            
            [Description("The medium+ value")]
            medium_ = 9,
            
            [Description("The medium value")]
            medium = 10,
            
            [Description("The low+ value")]
            LowPlus = 11,
            
            [Description("The low value")]
            Low = 12,
        }

        #endregion

    }
}
#pragma warning restore CS1591
