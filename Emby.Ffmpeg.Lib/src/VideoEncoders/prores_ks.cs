using System;
using System.ComponentModel;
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
    /// Class prores_ks.
    /// </summary>
    [Serializable]
    public sealed class prores_ks : VideoEncoderBase
    {
        /// <summary>
        /// Os the m_ constFlags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding |
                                                  AvOptionFlags.VideoParam;

        /// <summary>
        /// Os the m_ const key
        /// </summary>
        private const string ConstKey = "prores_ks";

        /// <summary>
        /// Os the m_ const description
        /// </summary>
        private const string ConstDescription = "Apple ProRes (iCodec Pro)";

        /// <summary>
        /// Os the m_ const general caps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        /// <summary>
        /// Os the m_ const threading caps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame |
                                                         ThreadingCaps.Slice
            ;
        /// <summary>
        /// Os the m_ const hw devices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// Os the m_ const pixel formats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
        new PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian),
        new PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian),
        new PixelFormat(ColorFormats.yuva444p10, Endian.LittleEndian)            };

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefInt("mbs_per_slice", 
                    "macroblocks per slice", 
                    8,
                    ConstFlags1,
                    min: 1, 
                    max: 8),
                new OptionDefEnum("profile", 
                    "", 
                    -1,
                    ConstFlags1,
                    min: -1, 
                    max: 5, 
                    values: new EnumValueCollection
                    {
                        { -1, "auto", null, ConstFlags1 },
                        { 0, "proxy", null, ConstFlags1 },
                        { 1, "lt", null, ConstFlags1 },
                        { 2, "standard", null, ConstFlags1 },
                        { 3, "hq", null, ConstFlags1 },
                        { 4, "4444", null, ConstFlags1 },
                        { 5, "4444xq", null, ConstFlags1 }
                    }),
                new OptionDefString("vendor", 
                    "vendor ID", 
                    null,
                    ConstFlags1),
                new OptionDefInt("bits_per_mb",
                    "desired bits per macroblock",
                    0,
                    ConstFlags1,
                    min: 0,
                    max: 8192),
                new OptionDefEnum("quant_mat", 
                    "quantiser matrix", 
                    -1,
                    ConstFlags1,
                    min: -1, 
                    max: 6, 
                    values: new EnumValueCollection
                    {
                        { -1, "auto", null, ConstFlags1 },
                        { 0, "proxy", null, ConstFlags1 },
                        { 2, "lt", null, ConstFlags1 },
                        { 3, "standard", null, ConstFlags1 },
                        { 4, "hq", null, ConstFlags1 },
                        { 6, "default", null, ConstFlags1 }
                    }),
                new OptionDefInt("alpha_bits",
                    "bits for alpha plane",
                    16,
                    ConstFlags1,
                    min: 0,
                    max: 16),
            };

        #region Properties

        /// <summary>
        /// <para>macroblocks per slice</para>
        /// <para>Default: 8</para>
        /// </summary>
        [Description("Macroblocks per slice")]
        [DefaultValue(8)]
        public int? mbs_per_slice
        {
            // The indexer key comes from nameof, so this property's name must stay identical to
            // the "mbs_per_slice" entry in OptionDefinitions. Renaming either one alone breaks the
            // lookup.
            get => Options.Int[nameof(mbs_per_slice)];
            // The setter passes the value through unchecked. The definition declares 1 to 8 with
            // default 8, and the DefaultValue attribute repeats that 8, so both must change
            // together.
            set => Options.Int[nameof(mbs_per_slice)] = value;
        }

        /// <summary>
        /// <para>Default: auto</para>
        /// </summary>
        [Description("The profile")]
        [DefaultValue((int)profileEnum.auto)]
        public profileEnum? profile
        {
            // Profiles are stored as plain ints. The cast works because profileEnum members carry
            // the same numbers as the choices list, -1 (auto) through 5 (4444xq). A C# enum cast
            // does not validate, so any other stored int comes back as an unnamed profileEnum
            // value.
            get => (profileEnum?)Options.Int[nameof(profile)];
            // A null profile becomes a null int through the lifted conversion, not -1. Only an
            // explicit auto stores -1.
            set => Options.Int[nameof(profile)] = (int?)value;
        }

        /// <summary>
        /// <para>vendor ID</para>
        /// <para>Default:</para>
        /// </summary>
        [Description("Vendor ID")]
        [DefaultValue(null)]
        public string vendor
        {
            // Vendor is the only string option here. Its definition default is null, matching the
            // DefaultValue(null) attribute, and the name must stay equal to the "vendor" key.
            get => Options.String[nameof(vendor)];
            set => Options.String[nameof(vendor)] = value;
        }

        /// <summary>
        /// <para>desired bits per macroblock</para>
        /// <para>Default: 0</para>
        /// </summary>
        [Description("Desired bits per macroblock")]
        [DefaultValue(0)]
        public int? bits_per_mb
        {
            // The declared range is 0 to 8192 with default 0. The setter does not clamp, so the
            // range exists only in the definition and in the DefaultValue attribute above.
            get => Options.Int[nameof(bits_per_mb)];
            set => Options.Int[nameof(bits_per_mb)] = value;
        }

        /// <summary>
        /// <para>Default: auto</para>
        /// </summary>
        [Description("Quantiser matrix")]
        [DefaultValue((int)quant_matEnum.auto)]
        public quant_matEnum? quant_mat
        {
            // quant_matEnum numbers are not contiguous: -1, 0, 2, 3, 4, 6, mirroring the choices
            // list exactly. The cast goes by value, not position, so members must never be
            // renumbered to close the gaps. The declared range -1 to 6 also takes in 1 and 5,
            // which have no named member.
            get => (quant_matEnum?)Options.Int[nameof(quant_mat)];
            // As with profile, null maps to a null int, which is distinct from storing auto (-1).
            set => Options.Int[nameof(quant_mat)] = (int?)value;
        }

        /// <summary>
        /// <para>bits for alpha plane</para>
        /// <para>Default: 16</para>
        /// </summary>
        [Description("Bits for alpha plane")]
        [DefaultValue(16)]
        public int? alpha_bits
        {
            // The declared range is 0 to 16 with default 16. The same nameof rule applies, so the
            // property name must stay "alpha_bits".
            get => Options.Int[nameof(alpha_bits)];
            set => Options.Int[nameof(alpha_bits)] = value;
        }
        #endregion

        #region Enums

        /// <summary>
        /// Enum profileEnum
        /// </summary>
        public enum profileEnum
        {
            /// <summary>
            /// The auto
            /// </summary>
            [Description("The auto value")]
            auto = -1,
            /// <summary>
            /// The proxy
            /// </summary>
            [Description("The proxy value")]
            proxy = 0,
            /// <summary>
            /// The lt
            /// </summary>
            [Description("The lt value")]
            lt = 1,
            /// <summary>
            /// The standard
            /// </summary>
            [Description("The standard value")]
            standard = 2,
            /// <summary>
            /// The HQ
            /// </summary>
            [Description("The hq value")]
            hq = 3,
            /// <summary>
            /// The 4444
            /// </summary>
            [Description("The 4444 value")]
            _4444 = 4,
            /// <summary>
            /// The _4444xq
            /// </summary>
            [Description("The 4444xq value")]
            _4444xq = 5,
        }

        /// <summary>
        /// Enum quant_matEnum
        /// </summary>
        public enum quant_matEnum
        {
            /// <summary>
            /// The auto
            /// </summary>
            [Description("The auto value")]
            auto = -1,
            /// <summary>
            /// The proxy
            /// </summary>
            [Description("The proxy value")]
            proxy = 0,
            /// <summary>
            /// The lt
            /// </summary>
            [Description("The lt value")]
            lt = 2,
            /// <summary>
            /// The standard
            /// </summary>
            [Description("The standard value")]
            standard = 3,
            /// <summary>
            /// The HQ
            /// </summary>
            [Description("The hq value")]
            hq = 4,
            /// <summary>
            /// The default
            /// </summary>
            [Description("The default value")]
            @default = 6,
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="prores_ks"/> class.
        /// </summary>
        public prores_ks() : base(ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)
        {
        }
    }
}
