/*
 * Describes the flv video encoder to the rest of the library and holds its option values; it does
 * no encoding itself. It passes a fixed key and description, no general or threading capabilities,
 * an empty hardware device list, one pixel format and a static table of option definitions to the
 * base class. Typed properties then read and write single option values through the inherited
 * Options store. Each property uses the same string key as its definition, and those repeated
 * literals are the only link between the table and the properties. Enum options are stored as
 * integers and converted by cast, while the flags option goes through FlagsConverter into the
 * Flags store.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Emby.Ffmpeg.Common;


using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

#nullable enable
namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [SuppressMessage("ReSharper", "ArrangeStaticMemberQualifier")]
    [SuppressMessage("ReSharper", "BuiltInTypeReferenceStyle")]
    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    [SuppressMessage("ReSharper", "FieldCanBeMadeReadOnly.Global")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "InvertIf")]
    [SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [SuppressMessage("ReSharper", "RedundantNullableFlowAttribute")]
    [SuppressMessage("ReSharper", "RedundantTypeArgumentsOfMethod")]
    [SuppressMessage("ReSharper", "RedundantUnsafeContext")]
    [SuppressMessage("ReSharper", "SpecifyStringComparison")]
    [SerializableAttribute]
    public sealed class flv : VideoEncoderBase
    {
        #pragma warning disable 219, 162
        /// <summary>
        /// Every option definition, flag value and enum value in this file uses this one flag set,
        /// which marks it as an encoding option for video. Editing it changes all of them at once,
        /// since no entry has flags of its own.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;

        /// <summary>
        /// Passed to the base class as the encoder key; it is the same text as the class name.
        /// </summary>
        const string ConstKey = "flv";
        /// <summary>
        /// Display text passed to the base class; nothing in this file reads or parses it.
        /// </summary>
        const string ConstDescription = "FLV / Sorenson Spark / Sorenson H.263 (Flash Video)";
        /// <summary>
        /// Both capability sets are None, so this encoder reports no general capability and no
        /// threading capability to the base class.
        /// </summary>
        const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Empty array, so the encoder lists no hardware device at all.
        /// </summary>
        static readonly HardwareDevice[] ConstHwDevices = { };
        /// <summary>
        /// yuv420p with Endian.Unspecified is the only pixel format listed. Any other input format
        /// would need its own entry in this array.
        /// </summary>
        static readonly PixelFormat[] ConstPixelFormats =
        {
            new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
        };

        /// <summary>
        /// Every instance passes the same constants and the same static OptionDefinitions object to
        /// the base constructor, so all instances share one definitions collection. A change made
        /// to it through one encoder is seen by all the others. C# runs static initialization
        /// before this constructor reads the static property, so OptionDefinitions is already built
        /// when it is passed.
        /// </summary>
        public flv() : base(
            key: ConstKey,
            description: ConstDescription,
            generalCaps: ConstGeneralCaps,
            threadingCaps: ConstThreadingCaps,
            hwDevices: ConstHwDevices,
            pixelFormats: ConstPixelFormats,
            optionDefinitions: OptionDefinitions)
        {
        }

        /// <summary>
        /// Table of every option this encoder accepts, built once by a collection initializer. Each
        /// entry gives a key, a description, a default, the shared flags and, for numeric options,
        /// a range. The keys must match the literals used by the properties in the AvOptions
        /// region, because those properties read and write values only by key. Most integer and
        /// float entries declare the full range of their type, so the definition accepts any value.
        /// The exceptions are motion_est (0 to 2), qsquish (0 to 99) and the options bounded below
        /// at 0.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
          
            new OptionDefFlags(
                key: "mpv_flags",
                description: "Flags common for all mpegvideo-based encoders.",
                unit: default(string),
                flags: ConstFlags1,
                values: new FlagValueCollection {
                    { "skip_rd", "RD optimal MB level residual skipping", ConstFlags1 },
                    { "strict_gop", "Strictly enforce gop size", ConstFlags1 },
                    { "qp_rd", "Use rate distortion optimization for qp selection", ConstFlags1 },
                    { "cbp_rd", "use rate distortion optimization for CBP", ConstFlags1 },
                    { "naq", "normalize adaptive quantization", ConstFlags1 },
                    { "mv0", "always try a mb with mv=<0,0>", ConstFlags1 }
                }
            ),
          
            new OptionDefInt(
                key: "luma_elim_threshold",
                description: "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue
            ),
          
            new OptionDefInt(
                key: "chroma_elim_threshold",
                description: "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue
            ),
          
            new OptionDefInt(
                key: "quantizer_noise_shaping",
                description: "",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue
            ),
          
            new OptionDefInt(
                key: "error_rate",
                description: "Simulate errors in the bitstream to test error concealment.",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue
            ),
          
            new OptionDefFloat(
                key: "qsquish",
                description: "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: 99
            ),
          
            new OptionDefFloat(
                key: "rc_qmod_amp",
                description: "experimental quantizer modulation",
                defaultValue: 0,
                flags: ConstFlags1,
                min: float.MinValue,
                max: float.MaxValue
            ),
          
            new OptionDefInt(
                key: "rc_qmod_freq",
                description: "experimental quantizer modulation",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue
            ),
          
            new OptionDefString(
                key: "rc_eq",
                description: "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.",
                defaultValue: default(string)!,
                flags: ConstFlags1
            ),
          
            new OptionDefFloat(
                key: "rc_init_cplx",
                description: "initial complexity for 1-pass encoding",
                defaultValue: 0,
                flags: ConstFlags1,
                min: float.MinValue,
                max: float.MaxValue
            ),
          
            new OptionDefFloat(
                key: "rc_buf_aggressivity",
                description: "currently useless",
                defaultValue: 1,
                flags: ConstFlags1,
                min: float.MinValue,
                max: float.MaxValue
            ),
          
            new OptionDefFloat(
                key: "border_mask",
                description: "increase the quantizer for macroblocks close to borders",
                defaultValue: 0,
                flags: ConstFlags1,
                min: float.MinValue,
                max: float.MaxValue
            ),
          
            new OptionDefInt(
                key: "lmin",
                description: "minimum Lagrange factor (VBR)",
                defaultValue: 236,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue
            ),
          
            new OptionDefInt(
                key: "lmax",
                description: "maximum Lagrange factor (VBR)",
                defaultValue: 3658,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue
            ),
          
            new OptionDefInt(
                key: "skip_threshold",
                description: "Frame skip threshold",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue
            ),
          
            new OptionDefInt(
                key: "skip_factor",
                description: "Frame skip factor",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue
            ),
          
            new OptionDefInt(
                key: "skip_exp",
                description: "Frame skip exponent",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue
            ),
          
            new OptionDefEnum(
                key: "skip_cmp",
                description: "Frame skip compare function",
                defaultValue: 13,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue,
                type: default(Type)!,
                values: new EnumValueCollection {
                    { 0,"sad", "Sum of absolute differences, fast", ConstFlags1},
                    { 1,"sse", "Sum of squared errors", ConstFlags1},
                    { 2,"satd", "Sum of absolute Hadamard transformed differences", ConstFlags1},
                    { 3,"dct", "Sum of absolute DCT transformed differences", ConstFlags1},
                    { 4,"psnr", "Sum of squared quantization errors, low quality", ConstFlags1},
                    { 5,"bit", "Number of bits needed for the block", ConstFlags1},
                    { 6,"rd", "Rate distortion optimal, slow", ConstFlags1},
                    { 7,"zero", "Zero", ConstFlags1},
                    { 8,"vsad", "Sum of absolute vertical differences", ConstFlags1},
                    { 9,"vsse", "Sum of squared vertical differences", ConstFlags1},
                    { 10,"nsse", "Noise preserving sum of squared differences", ConstFlags1},
                    { 14,"dct264", default, ConstFlags1},
                    { 13,"dctmax", default, ConstFlags1},
                    { 256,"chroma", default, ConstFlags1},
                    { 15,"msad", "Sum of absolute differences, median predicted", ConstFlags1}
                }
            ),
          
            new OptionDefInt(
                key: "sc_threshold",
                description: "Scene change threshold",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue
            ),
          
            new OptionDefInt(
                key: "noise_reduction",
                description: "Noise reduction",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue
            ),
          
            new OptionDefInt(
                key: "ps",
                description: "RTP payload size in bytes",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue
            ),
          
            new OptionDefEnum(
                key: "motion_est",
                description: "motion estimation algorithm",
                defaultValue: 1,
                flags: ConstFlags1,
                min: 0,
                max: 2,
                type: default(Type)!,
                values: new EnumValueCollection {
                    { 0,"zero", default, ConstFlags1},
                    { 1,"epzs", default, ConstFlags1},
                    { 2,"xone", default, ConstFlags1 }
                }
            ),
          
            new OptionDefInt(
                key: "mepc",
                description: "Motion estimation bitrate penalty compensation (1.0 = 256)",
                defaultValue: 256,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue
            ),
          
            new OptionDefInt(
                key: "mepre",
                description: "pre motion estimation",
                defaultValue: 0,
                flags: ConstFlags1,
                min: int.MinValue,
                max: int.MaxValue
            ),
          
            new OptionDefInt(
                key: "intra_penalty",
                description: "Penalty for intra blocks in block decision",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0
            )
        };

    #region AvOptions

        /// <summary>
        /// Flags common for all mpegvideo-based encoders.
        /// </summary>
        [DefaultValue(null)]
        [Description("Flags common for all mpegvideo-based encoders.")]
        public mpv_flagsEnum? mpv_flags
        {
            // Parses whatever the Flags store holds under mpv_flags into mpv_flagsEnum? at the
            // moment of the call. The property keeps no state of its own.
            get => FlagsConverter.ParseAsFlags<mpv_flagsEnum>(Options.Flags["mpv_flags"]);
            // The setter goes through FlagsConverter.ToFlagsString instead of a cast, so the
            // stored form is whatever that converter produces rather than the raw number. As an
            // enum value, skip_rd | naq is 1 + 16 = 17.
            set => Options.Flags["mpv_flags"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        /// Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)
        /// </summary>
        [DefaultValue(0)]
        [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
        public int? luma_elim_threshold
        {
            // Every typed property below follows this pattern: the getter and setter forward
            // directly to the typed indexer of the Options store under the definition's key, with
            // no backing field. The key is written out by hand three times (definition, getter,
            // setter), so renaming an option means changing all three strings together.
            get => this.Options.Int["luma_elim_threshold"];
            // DefaultValue(0) repeats defaultValue 0 from the definition; the two are separate
            // literals and must be edited together.
            set => this.Options.Int["luma_elim_threshold"] = value;
        }

        /// <summary>
        /// Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)
        /// </summary>
        [DefaultValue(0)]
        [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
        public int? chroma_elim_threshold
        {
            // Counterpart of luma_elim_threshold for chrominance. Its definition also allows any
            // int, including negative values, which the description says also consider the dc
            // coefficient.
            get => this.Options.Int["chroma_elim_threshold"];
            set => this.Options.Int["chroma_elim_threshold"] = value;
        }

        /// <summary>
        /// The quantizer_noise_shaping
        /// </summary>
        [DefaultValue(0)]
        [Description("The quantizer_noise_shaping")]
        public int? quantizer_noise_shaping
        {
            // Its definition sets a lower bound of 0, so negative values fall outside the declared
            // range; the default is 0.
            get => this.Options.Int["quantizer_noise_shaping"];
            set => this.Options.Int["quantizer_noise_shaping"] = value;
        }

        /// <summary>
        /// Simulate errors in the bitstream to test error concealment.
        /// </summary>
        [DefaultValue(0)]
        [Description("Simulate errors in the bitstream to test error concealment.")]
        public int? error_rate
        {
            // Also bounded below at 0 in its definition, with default 0.
            get => this.Options.Int["error_rate"];
            set => this.Options.Int["error_rate"] = value;
        }

        /// <summary>
        /// How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)
        /// </summary>
        [DefaultValue(0)]
        [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
        public float? qsquish
        {
            // Float option limited to 0 through 99 in its definition. The description names 0
            // (clip) and 1 (differentiable function) as the meaningful settings.
            get => this.Options.Float["qsquish"];
            set => this.Options.Float["qsquish"] = value;
        }

        /// <summary>
        /// Experimental quantizer modulation
        /// </summary>
        [DefaultValue(0)]
        [Description("Experimental quantizer modulation")]
        public float? rc_qmod_amp
        {
            // Float with the full float range and default 0; rc_qmod_freq below carries the same
            // description but is stored as an integer.
            get => this.Options.Float["rc_qmod_amp"];
            set => this.Options.Float["rc_qmod_amp"] = value;
        }

        /// <summary>
        /// Experimental quantizer modulation
        /// </summary>
        [DefaultValue(0)]
        [Description("Experimental quantizer modulation")]
        public int? rc_qmod_freq
        {
            // Integer companion of rc_qmod_amp, with the full int range and default 0.
            get => this.Options.Int["rc_qmod_freq"];
            set => this.Options.Int["rc_qmod_freq"] = value;
        }

        /// <summary>
        /// Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.
        /// </summary>
        [Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public string rc_eq
        {
            // The only string option here, and the only property without a DefaultValue attribute.
            // The default in its definition is a null reference, passed with the null-forgiving
            // operator.
            get => this.Options.String["rc_eq"];
            set => this.Options.String["rc_eq"] = value;
        }

        /// <summary>
        /// Initial complexity for 1-pass encoding
        /// </summary>
        [DefaultValue(0)]
        [Description("Initial complexity for 1-pass encoding")]
        public float? rc_init_cplx
        {
            // Float with the full float range and default 0; the description limits its use to
            // 1-pass encoding.
            get => this.Options.Float["rc_init_cplx"];
            set => this.Options.Float["rc_init_cplx"] = value;
        }

        /// <summary>
        /// Currently useless
        /// </summary>
        [DefaultValue(1)]
        [Description("Currently useless")]
        public float? rc_buf_aggressivity
        {
            // The only float option whose default is 1 instead of 0, and DefaultValue(1) matches
            // the definition.
            get => this.Options.Float["rc_buf_aggressivity"];
            set => this.Options.Float["rc_buf_aggressivity"] = value;
        }

        /// <summary>
        /// Increase the quantizer for macroblocks close to borders
        /// </summary>
        [DefaultValue(0)]
        [Description("Increase the quantizer for macroblocks close to borders")]
        public float? border_mask
        {
            // Float with the full float range and default 0.
            get => this.Options.Float["border_mask"];
            set => this.Options.Float["border_mask"] = value;
        }

        /// <summary>
        /// Minimum Lagrange factor (VBR)
        /// </summary>
        [DefaultValue(236)]
        [Description("Minimum Lagrange factor (VBR)")]
        public int? lmin
        {
            // Default 236 matches the lmin definition. lmin and lmax each get their own range of 0
            // to int.MaxValue, and no relation between them is declared here. Keeping lmin at or
            // below lmax (236 against 3658 by default) is left to whoever sets them.
            get => this.Options.Int["lmin"];
            set => this.Options.Int["lmin"] = value;
        }

        /// <summary>
        /// Maximum Lagrange factor (VBR)
        /// </summary>
        [DefaultValue(3658)]
        [Description("Maximum Lagrange factor (VBR)")]
        public int? lmax
        {
            // Default 3658 matches the lmax definition; see lmin for how the two ranges relate.
            get => this.Options.Int["lmax"];
            set => this.Options.Int["lmax"] = value;
        }

        /// <summary>
        /// Frame skip threshold
        /// </summary>
        [DefaultValue(0)]
        [Description("Frame skip threshold")]
        public int? skip_threshold
        {
            // First of three frame skip settings (threshold, factor, exponent). Each is stored
            // under its own key, defaults to 0 and accepts any int.
            get => this.Options.Int["skip_threshold"];
            set => this.Options.Int["skip_threshold"] = value;
        }

        /// <summary>
        /// Frame skip factor
        /// </summary>
        [DefaultValue(0)]
        [Description("Frame skip factor")]
        public int? skip_factor
        {
            // Second frame skip setting, with the same full int range and default 0 as
            // skip_threshold.
            get => this.Options.Int["skip_factor"];
            set => this.Options.Int["skip_factor"] = value;
        }

        /// <summary>
        /// Frame skip exponent
        /// </summary>
        [DefaultValue(0)]
        [Description("Frame skip exponent")]
        public int? skip_exp
        {
            // Third frame skip setting, with the same full int range and default 0.
            get => this.Options.Int["skip_exp"];
            set => this.Options.Int["skip_exp"] = value;
        }

        /// <summary>
        /// Frame skip compare function
        /// </summary>
        [DefaultValue(13)]
        [Description("Frame skip compare function")]
        public skip_cmpEnum? skip_cmp
        {
            // Stored as an integer and cast to skip_cmpEnum?. A C# cast does not check that the
            // number names a member, so a stored 11 or 12 (the gap between nsse = 10 and dctmax =
            // 13) comes back as an unnamed enum value instead of failing. A null value stays null
            // through the cast in both directions.
            get => (skip_cmpEnum?)this.Options.Int["skip_cmp"];
            // The setter stores the enum's number, so msad becomes 15 and chroma becomes 256. The
            // default 13 is dctmax in both the definition table and skip_cmpEnum.
            set => this.Options.Int["skip_cmp"] = (int?)value;
        }

        /// <summary>
        /// Scene change threshold
        /// </summary>
        [DefaultValue(0)]
        [Description("Scene change threshold")]
        public int? sc_threshold
        {
            // Integer with the full int range and default 0.
            get => this.Options.Int["sc_threshold"];
            set => this.Options.Int["sc_threshold"] = value;
        }

        /// <summary>
        /// Noise reduction
        /// </summary>
        [DefaultValue(0)]
        [Description("Noise reduction")]
        public int? noise_reduction
        {
            // Integer with the full int range and default 0.
            get => this.Options.Int["noise_reduction"];
            set => this.Options.Int["noise_reduction"] = value;
        }

        /// <summary>
        /// RTP payload size in bytes
        /// </summary>
        [DefaultValue(0)]
        [Description("RTP payload size in bytes")]
        public int? ps
        {
            // Payload size in bytes according to its description; any int is accepted and the
            // default is 0.
            get => this.Options.Int["ps"];
            set => this.Options.Int["ps"] = value;
        }

        /// <summary>
        /// Motion estimation algorithm
        /// </summary>
        [DefaultValue(1)]
        [Description("Motion estimation algorithm")]
        public motion_estEnum? motion_est
        {
            // Uses the same cast pattern as skip_cmp, but the definition limits motion_est to 0
            // through 2, exactly the three members of motion_estEnum. The default 1 is epzs.
            get => (motion_estEnum?)this.Options.Int["motion_est"];
            set => this.Options.Int["motion_est"] = (int?)value;
        }

        /// <summary>
        /// Motion estimation bitrate penalty compensation (1.0 = 256)
        /// </summary>
        [DefaultValue(256)]
        [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
        public int? mepc
        {
            // Fixed-point scale according to its description: 256 stands for 1.0, so the default
            // 256 is 1.0, 128 would be 0.5 and 512 would be 2.0.
            get => this.Options.Int["mepc"];
            set => this.Options.Int["mepc"] = value;
        }

        /// <summary>
        /// Pre motion estimation
        /// </summary>
        [DefaultValue(0)]
        [Description("Pre motion estimation")]
        public int? mepre
        {
            // Integer with the full int range and default 0.
            get => this.Options.Int["mepre"];
            set => this.Options.Int["mepre"] = value;
        }

        /// <summary>
        /// Penalty for intra blocks in block decision
        /// </summary>
        [DefaultValue(0)]
        [Description("Penalty for intra blocks in block decision")]
        public int? intra_penalty
        {
            // Its definition passes only min 0 and no max argument, unlike every other integer
            // option in this file; the default is 0.
            get => this.Options.Int["intra_penalty"];
            set => this.Options.Int["intra_penalty"] = value;
        }

        /// <summary>
        /// The numbers match the skip_cmp definition entry for entry. This includes dct264 = 14
        /// listed before dctmax = 13, and chroma = 256 standing apart from the rest. The number is
        /// what gets stored, not the member's position, and 11 and 12 have no name.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public enum skip_cmpEnum
        {
            /// <summary>
            /// Sum of absolute differences, fast
            /// </summary>
            [Description("Sum of absolute differences, fast")]
            sad = 0,

            /// <summary>
            /// Sum of squared errors
            /// </summary>
            [Description("Sum of squared errors")]
            sse = 1,

            /// <summary>
            /// Sum of absolute Hadamard transformed differences
            /// </summary>
            [Description("Sum of absolute Hadamard transformed differences")]
            satd = 2,

            /// <summary>
            /// Sum of absolute DCT transformed differences
            /// </summary>
            [Description("Sum of absolute DCT transformed differences")]
            dct = 3,

            /// <summary>
            /// Sum of squared quantization errors, low quality
            /// </summary>
            [Description("Sum of squared quantization errors, low quality")]
            psnr = 4,

            /// <summary>
            /// Number of bits needed for the block
            /// </summary>
            [Description("Number of bits needed for the block")]
            bit = 5,

            /// <summary>
            /// Rate distortion optimal, slow
            /// </summary>
            [Description("Rate distortion optimal, slow")]
            rd = 6,

            /// <summary>
            /// Zero
            /// </summary>
            [Description("Zero")]
            zero = 7,

            /// <summary>
            /// Sum of absolute vertical differences
            /// </summary>
            [Description("Sum of absolute vertical differences")]
            vsad = 8,

            /// <summary>
            /// Sum of squared vertical differences
            /// </summary>
            [Description("Sum of squared vertical differences")]
            vsse = 9,

            /// <summary>
            /// Noise preserving sum of squared differences
            /// </summary>
            [Description("Noise preserving sum of squared differences")]
            nsse = 10,

            /// <summary>
            /// The dct264 value
            /// </summary>
            [Description("The dct264 value")]
            dct264 = 14,

            /// <summary>
            /// The dctmax value
            /// </summary>
            [Description("The dctmax value")]
            dctmax = 13,

            /// <summary>
            /// The chroma value
            /// </summary>
            [Description("The chroma value")]
            chroma = 256,

            /// <summary>
            /// Sum of absolute differences, median predicted
            /// </summary>
            [Description("Sum of absolute differences, median predicted")]
            msad = 15,
        }

        /// <summary>
        /// Each member is a single bit, from skip_rd = 1 up to mv0 = 32, so any combination fits in
        /// the low six bits; for example, qp_rd | mv0 = 4 + 32 = 36. The member none = 0 has no
        /// entry in the mpv_flags definition and means no bit is set. The other member names match
        /// the flag names in that definition.
        /// </summary>
        [Flags]
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public enum mpv_flagsEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// RD optimal MB level residual skipping
            /// </summary>
            [Description("RD optimal MB level residual skipping")]
            skip_rd = 1 << 0,

            /// <summary>
            /// Strictly enforce gop size
            /// </summary>
            [Description("Strictly enforce gop size")]
            strict_gop = 1 << 1,

            /// <summary>
            /// Use rate distortion optimization for qp selection
            /// </summary>
            [Description("Use rate distortion optimization for qp selection")]
            qp_rd = 1 << 2,

            /// <summary>
            /// Use rate distortion optimization for CBP
            /// </summary>
            [Description("Use rate distortion optimization for CBP")]
            cbp_rd = 1 << 3,

            /// <summary>
            /// Normalize adaptive quantization
            /// </summary>
            [Description("Normalize adaptive quantization")]
            naq = 1 << 4,

            /// <summary>
            /// Always try a mb with mv=&lt;0,0&gt;
            /// </summary>
            [Description("Always try a mb with mv=<0,0>")]
            mv0 = 1 << 5,
        }

        /// <summary>
        /// The members are 0, 1 and 2, matching the min and max in the motion_est definition. The
        /// property default 1 selects epzs.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public enum motion_estEnum
        {
            /// <summary>
            /// The zero value
            /// </summary>
            [Description("The zero value")]
            zero = 0,

            /// <summary>
            /// The epzs value
            /// </summary>
            [Description("The epzs value")]
            epzs = 1,

            /// <summary>
            /// The xone value
            /// </summary>
            [Description("The xone value")]
            xone = 2,
        }
    #endregion
    }
}
