/*
 * Describes an encoder that accepts planar YUV at 4:2:0, 4:2:2 and 4:4:4 in 8, 10 and 12 bits,
 * declares slice threading and exposes six tunable options. The static constructor registers a
 * definition for each option, with its default and bounds, before any instance is built, so the
 * instance constructor hands a filled OptionDefinitions to VideoEncoderBase. Each typed property
 * reads and writes the base Options store under the same string key its definition uses, so the
 * two key strings must stay identical.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    ///<summary>
    ///SMPTE VC-2
    ///</summary>
    [Serializable]
    public sealed class vc2 : VideoEncoderBase
    {
        /// <summary>
        /// Applied to every definition and to every enum value below.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding |
                         AvOptionFlags.VideoParam;
        const string ConstKey = "vc2";
        const string ConstDescription = "SMPTE VC-2";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 |
                         GeneralCaps.SliceThreads;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
        {

        };

        /// <summary>
        /// Nine formats: the three 8-bit layouts with unspecified endianness, followed by the
        /// 10-bit and 12-bit layouts marked little-endian.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv420p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv420p12, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv422p12, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv444p12, Endian.LittleEndian),
        };

        ///<summary>
        ///<para>Initializes a new instance of the <see cref="vc2"/> class.</para>
        ///</summary>
        public vc2() : base(ConstKey, ConstDescription, ConstGeneralCaps,
                ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        ///<summary>
        ///Avoptions definition
        ///</summary>
        public static OptionDefCollection OptionDefinitions { get; }

        ///<summary>
        /// <para>Max undershoot in percent</para>
        /// Default value 5
        /// Range [ 0,45 ]
        ///</summary>
        [Description("Max undershoot in percent")]
        [DefaultValue(5)]
        public double? tolerance
        {
            // Stored as a double to match OptionDefDouble; the bounds are 0 to 45, and the default
            // of 5 lies inside them.
            get { return Options.Double["tolerance"]; }
            set { Options.Double["tolerance"] = value; }
        }

        ///<summary>
        /// <para>Slice width</para>
        /// Default value 32
        /// Range [ 32,1024 ]
        ///</summary>
        [Description("Slice width")]
        [DefaultValue(32)]
        public int? slice_width
        {
            // The default of 32 equals the definition's minimum of 32.
            get { return Options.Int["slice_width"]; }
            set { Options.Int["slice_width"] = value; }
        }

        ///<summary>
        /// <para>Slice height</para>
        /// Default value 16
        /// Range [ 8,1024 ]
        ///</summary>
        [Description("Slice height")]
        [DefaultValue(16)]
        public int? slice_height
        {
            // The minimum here is 8, half the default of 16, while the minimum for slice width is
            // 32.
            get { return Options.Int["slice_height"]; }
            set { Options.Int["slice_height"] = value; }
        }

        ///<summary>
        /// <para>Transform depth</para>
        /// Default value 4
        /// Range [ 1,5 ]
        ///</summary>
        [Description("Transform depth")]
        [DefaultValue(4)]
        public int? wavelet_depth
        {
            get { return Options.Int["wavelet_depth"]; }
            set { Options.Int["wavelet_depth"] = value; }
        }

        /// <summary>
        /// Member names begin with an underscore because C# identifiers cannot start with a digit,
        /// while the option strings stay "9_7" and "5_3". The values are not in declaration order
        /// (haar is 4, haar_noshift is 3), and the property casts by number, so they must match the
        /// definition's integers.
        /// </summary>
        public enum wavelet_typeEnum
        {
            [Description("Deslauriers-Dubuc (9,7)")]
            _9_7 = 0,

            [Description("LeGall (5,3)")]
            _5_3 = 1,

            [Description("Haar (with shift)")]
            haar = 4,

            [Description("Haar (without shift)")]
            haar_noshift = 3
        }

        /// <summary>
        /// <para>Transform type</para>
        /// Default value <see cref="wavelet_typeEnum._9_7"/>
        /// </summary>
        [Description("Transform type")]
        [DefaultValue((int)wavelet_typeEnum._9_7)]
        public wavelet_typeEnum? wavelet_type
        {
            // Setting haar stores 4 under "wavelet_type", and a stored 4 reads back as haar; null
            // stays null through both casts.
            get { return (wavelet_typeEnum?)Options.Int["wavelet_type"]; }
            set { Options.Int["wavelet_type"] = (int?)value; }
        }

        /// <summary>
        /// The @ prefix lets the keyword default serve as a member name, while the option string is
        /// plain "default".
        /// </summary>
        public enum qmEnum
        {
            [Description("Default from the specifications")]
            @default = 0,

            [Description("Prevents low bitrate discoloration")]
            color = 1,

            [Description("Optimize for PSNR")]
            flat = 2
        }

        /// <summary>
        /// <para>Custom quantization matrix</para>
        /// Default value <see cref="qmEnum.@default"/>
        /// </summary>
        [Description("Custom quantization matrix")]
        [DefaultValue((int)qmEnum.@default)]
        public qmEnum? qm
        {
            // A stored 2 reads back as flat; the definition bounds qm to 0 through 3, one past the
            // last member.
            get { return (qmEnum?)Options.Int["qm"]; }
            set { Options.Int["qm"] = (int?)value; }
        }

        static vc2()
        {
            // Built in a local variable and assigned to OptionDefinitions only after all six
            // definitions are added.
            var optionDefinitions = new OptionDefCollection();
            optionDefinitions.Add(new OptionDefDouble("tolerance", "Max undershoot in percent",
                (double)5, ConstFlags1, 0, 45));
            optionDefinitions.Add(new OptionDefInt("slice_width", "Slice width",
                (int)32, ConstFlags1, 32, 1024));
            optionDefinitions.Add(new OptionDefInt("slice_height", "Slice height",
                (int)16, ConstFlags1, 8, 1024));
            optionDefinitions.Add(new OptionDefInt("wavelet_depth", "Transform depth",
                (int)4, ConstFlags1, 1, 5));
            // The bounds 0 to 7 span more than the four named values 0, 1, 3 and 4; the default of
            // 0 is _9_7.
            optionDefinitions.Add(new OptionDefEnum("wavelet_type", "Transform type",
                (int)wavelet_typeEnum._9_7, ConstFlags1, 0, 7,
                null, new EnumValueCollection { { 0, "9_7", "Deslauriers-Dubuc (9,7)", ConstFlags1 }, { 1, "5_3", "LeGall (5,3)", ConstFlags1 }, { 4, "haar", "Haar (with shift)", ConstFlags1 }, { 3, "haar_noshift", "Haar (without shift)", ConstFlags1 }, }));
            optionDefinitions.Add(new OptionDefEnum("qm", "Custom quantization matrix",
                (int)qmEnum.@default, ConstFlags1, 0, 3,
                null, new EnumValueCollection { { 0, "default", "Default from the specifications", ConstFlags1 }, { 1, "color", "Prevents low bitrate discoloration", ConstFlags1 }, { 2, "flat", "Optimize for PSNR", ConstFlags1 }, }));

            // This runs before the first instance constructor, so each vc2 passes this filled
            // collection to the base.
            OptionDefinitions = optionDefinitions;
        }
    }
}
