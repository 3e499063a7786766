using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Attributes;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Containers;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// NVIDIA NVENC H.264 encoder.
    /// </summary>
    [Serializable]
    public sealed class nvenc_h264 : VideoEncoderBase
    {
        /// <summary>
        /// Every option in OptionDefinitions carries these two flags, so all of them are marked as
        /// video encoding parameters. An option that needs different flags needs its own constant.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;

        /// <summary>
        /// The encoder key.
        /// </summary>
        private const string ConstKey = "nvenc_h264";

        /// <summary>
        /// The encoder description.
        /// </summary>
        private const string ConstDescription = "NVIDIA NVENC H.264 encoder";

        /// <summary>
        /// General Capabilities.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay;

        /// <summary>
        /// Threading Capabilities.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// CUDA is the only hardware device listed. This array goes to the base constructor
        /// together with the pixel formats and option definitions.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
        {
            HardwareDevice.cuda,
        };

        /// <summary>
        /// The cuda entry is FFmpeg's hardware frame format. The other entries are software layouts
        /// in 8-bit, 10-bit and 16-bit forms, listed alphabetically.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            PixelFormat.bgr0,
            PixelFormat.bgra,
            PixelFormat.cuda,
            PixelFormat.no_alpha420p16le,
            PixelFormat.no_alpha444p16le,
            PixelFormat.nv12,
            PixelFormat.p010le,
            PixelFormat.rgb0,
            PixelFormat.x2bgr10le,
            PixelFormat.x2rgb10le,
        };

        /// <summary>
        /// Options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDef { Name = "preset", Flags = ConstFlags1, Description = "Set the encoding preset" },
            new OptionDef { Name = "profile", Flags = ConstFlags1, Description = "Set the encoding profile" },
            new OptionDef { Name = "level", Flags = ConstFlags1, Description = "Set the encoding level restriction" },
            new OptionDef { Name = "rc", Flags = ConstFlags1, Description = "Override the preset rate-control" },
            new OptionDef { Name = "rc-lookahead", Flags = ConstFlags1, Description = "Number of frames to look ahead for rate-control" },
            new OptionDef { Name = "surfaces", Flags = ConstFlags1, Description = "Number of concurrent surfaces" },
            new OptionDef { Name = "cbr", Flags = ConstFlags1, Description = "Use cbr encoding mode" },
            new OptionDef { Name = "2pass", Flags = ConstFlags1, Description = "Use 2pass encoding mode" },
            new OptionDef { Name = "gpu", Flags = ConstFlags1, Description = "Selects which NVENC capable GPU to use. First GPU is 0, second is 1, and so on." },
            new OptionDef { Name = "delay", Flags = ConstFlags1, Description = "Delay frame output by the given amount of frames" },
            new OptionDef { Name = "no-scenecut", Flags = ConstFlags1, Description = "When lookahead is enabled, set this to 1 to disable adaptive I-frame insertion at scene cuts" },
            new OptionDef { Name = "forced-idr", Flags = ConstFlags1, Description = "If forcing keyframes, force them as IDR frames." },
            new OptionDef { Name = "b_adapt", Flags = ConstFlags1, Description = "When lookahead is enabled, set this to 0 to disable adaptive B-frame decision" },
            new OptionDef { Name = "spatial-aq", Flags = ConstFlags1, Description = "Set to 1 to enable Spatial AQ" },
            new OptionDef { Name = "temporal-aq", Flags = ConstFlags1, Description = "Set to 1 to enable Temporal AQ" },
            new OptionDef { Name = "zerolatency", Flags = ConstFlags1, Description = "Set 1 to indicate zero latency operation (no reordering delay)" },
            new OptionDef { Name = "nonref_p", Flags = ConstFlags1, Description = "Set this to 1 to enable automatic insertion of non-reference P-frames" },
            new OptionDef { Name = "strict_gop", Flags = ConstFlags1, Description = "Set 1 to minimize GOP-to-GOP rate fluctuations" },
            new OptionDef { Name = "aq-strength", Flags = ConstFlags1, Description = "When Spatial AQ is enabled, this field is used to specify AQ strength. AQ strength scale is from 1 (low) - 15 (aggressive)" },
            new OptionDef { Name = "cq", Flags = ConstFlags1, Description = "Set target quality level (0 to 51, 0 means automatic) for constant quality mode in VBR rate control" },
            new OptionDef { Name = "aud", Flags = ConstFlags1, Description = "Use access unit delimiters" },
            new OptionDef { Name = "bluray-compat", Flags = ConstFlags1, Description = "Bluray compatibility workarounds" },
            new OptionDef { Name = "init_qpP", Flags = ConstFlags1, Description = "Initial QP value for P frame" },
            new OptionDef { Name = "init_qpB", Flags = ConstFlags1, Description = "Initial QP value for B frame" },
            new OptionDef { Name = "init_qpI", Flags = ConstFlags1, Description = "Initial QP value for I frame" },
            new OptionDef { Name = "qp", Flags = ConstFlags1, Description = "Constant quantization parameter rate control method" },
            new OptionDef { Name = "weighted_pred", Flags = ConstFlags1, Description = "Set 1 to enable weighted prediction" },
            new OptionDef { Name = "coder", Flags = ConstFlags1, Description = "Coder type" },
            new OptionDef { Name = "b_ref_mode", Flags = ConstFlags1, Description = "Use B frames as references" },
            new OptionDef { Name = "a53cc", Flags = ConstFlags1, Description = "Use A53 Closed Captions (if available)" },
            new OptionDef { Name = "dpb_size", Flags = ConstFlags1, Description = "Specifies the DPB size used for encoding (0 means automatic)" },
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="nvenc_h264"/> class.
        /// </summary>
        public nvenc_h264()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets or sets Set the encoding preset.
        /// </summary>
        [DefaultValue(presetEnum.medium)]
        [Description("Set the encoding preset")]
        public presetEnum? preset
        {
            // The DefaultValue attribute only describes the default and assigns nothing. This
            // getter returns whatever Options holds under "preset", not medium. The same holds for
            // every property below.
            get => (presetEnum?)Options.Int["preset"];
            // Casting through int? keeps null as null, so assigning null hands null to Options
            // rather than 0.
            set => Options.Int["preset"] = (int?)value;
        }

        /// <summary>
        /// Gets or sets Set the encoding profile.
        /// </summary>
        [DefaultValue(profileEnum.main)]
        [Description("Set the encoding profile")]
        public profileEnum? profile
        {
            // The stored int is the enum's number, from baseline 0 to high444p 3. Renumbering
            // profileEnum changes what is stored for the same name.
            get => (profileEnum?)Options.Int["profile"];
            set => Options.Int["profile"] = (int?)value;
        }

        /// <summary>
        /// Gets or sets Set the encoding level restriction.
        /// </summary>
        [DefaultValue(levelEnum.auto)]
        [Description("Set the encoding level restriction")]
        public levelEnum? level
        {
            // levelEnum stores the level times ten. For example, 4.1 is 41 and 5.2 is 52, while 1b
            // is 9 and auto is 0. Pairs such as _1 and _1_0 share a number, so the getter cannot
            // tell which name was set.
            get => (levelEnum?)Options.Int["level"];
            set => Options.Int["level"] = (int?)value;
        }

        /// <summary>
        /// Gets or sets Override the preset rate-control.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Override the preset rate-control")]
        public rcEnum? rc
        {
            // The declared default -1 has no named rcEnum member, and the cast does not check the
            // range, so reading back -1 gives an unnamed enum value. Compare against the number
            // rather than a name.
            get => (rcEnum?)Options.Int["rc"];
            // Several rcEnum names share a number: ll_2pass_quality and cbr_ld_hq are both
            // 8388616, ll_2pass_size and cbr_hq are both 8388624, and vbr_2pass and vbr_hq are
            // both 8388640. Only the number is stored, so a value set under one name may read back
            // under its twin.
            set => Options.Int["rc"] = (int?)value;
        }

        /// <summary>
        /// Gets or sets Number of frames to look ahead for rate-control.
        /// </summary>
        [DefaultValue(0)]
        [Description("Number of frames to look ahead for rate-control")]
        public int? rc_lookahead
        {
            // A C# identifier cannot hold a hyphen, so the key "rc-lookahead" differs from the
            // property name. The key must match the OptionDefinitions entry exactly, or the getter
            // and setter address an option the encoder does not list.
            get => Options.Int["rc-lookahead"];
            set => Options.Int["rc-lookahead"] = value;
        }

        /// <summary>
        /// Gets or sets Number of concurrent surfaces.
        /// </summary>
        [DefaultValue(0)]
        [Description("Number of concurrent surfaces")]
        public int? surfaces
        {
            get => Options.Int["surfaces"];
            set => Options.Int["surfaces"] = value;
        }

        /// <summary>
        /// Gets or sets Use cbr encoding mode.
        /// </summary>
        [DefaultValue(false)]
        [Description("Use cbr encoding mode")]
        public bool? cbr
        {
            get => Options.Bool["cbr"];
            set => Options.Bool["cbr"] = value;
        }

        /// <summary>
        /// Gets or sets Use 2pass encoding mode.
        /// </summary>
        [DefaultValue(null)]
        [Description("Use 2pass encoding mode")]
        public bool? _2pass
        {
            // An identifier cannot start with a digit, which is why the property _2pass maps to
            // the key "2pass". Its declared default is null, unlike the false default of the other
            // flags.
            get => Options.Bool["2pass"];
            set => Options.Bool["2pass"] = value;
        }

        /// <summary>
        /// Gets or sets Selects which NVENC capable GPU to use. First GPU is 0, second is 1, and so on.
        /// </summary>
        [DefaultValue(gpuEnum.any)]
        [Description("Selects which NVENC capable GPU to use. First GPU is 0, second is 1, and so on.")]
        public gpuEnum? gpu
        {
            // gpuEnum names only the special values -1 (any) and -2 (list). A specific GPU is its
            // zero-based index cast to gpuEnum, so the second card is (gpuEnum)1, a value with no
            // named member.
            get => (gpuEnum?)Options.Int["gpu"];
            set => Options.Int["gpu"] = (int?)value;
        }

        /// <summary>
        /// Gets or sets Delay frame output by the given amount of frames.
        /// </summary>
        [DefaultValue(int.MaxValue)]
        [Description("Delay frame output by the given amount of frames")]
        public int? delay
        {
            // The declared default for delay is int.MaxValue, not 0. A caller that treats 0 as
            // "unset" here changes the frame delay.
            get => Options.Int["delay"];
            set => Options.Int["delay"] = value;
        }

        /// <summary>
        /// Gets or sets When lookahead is enabled, set this to 1 to disable adaptive I-frame insertion at scene cuts.
        /// </summary>
        [DefaultValue(false)]
        [Description("When lookahead is enabled, set this to 1 to disable adaptive I-frame insertion at scene cuts")]
        public bool? no_scenecut
        {
            // The key uses a hyphen while the property uses an underscore. Renaming either side
            // alone breaks the mapping to the "no-scenecut" definition.
            get => Options.Bool["no-scenecut"];
            set => Options.Bool["no-scenecut"] = value;
        }

        /// <summary>
        /// Gets or sets If forcing keyframes, force them as IDR frames..
        /// </summary>
        [DefaultValue(false)]
        [Description("If forcing keyframes, force them as IDR frames.")]
        public bool? forced_idr
        {
            get => Options.Bool["forced-idr"];
            set => Options.Bool["forced-idr"] = value;
        }

        /// <summary>
        /// Gets or sets When lookahead is enabled, set this to 0 to disable adaptive B-frame decision.
        /// </summary>
        [DefaultValue(true)]
        [Description("When lookahead is enabled, set this to 0 to disable adaptive B-frame decision")]
        public bool? b_adapt
        {
            // b_adapt and a53cc are the only flags here whose declared default is true. Per its
            // description, b_adapt acts only when lookahead is enabled.
            get => Options.Bool["b_adapt"];
            set => Options.Bool["b_adapt"] = value;
        }

        /// <summary>
        /// Gets or sets Set to 1 to enable Spatial AQ.
        /// </summary>
        [DefaultValue(false)]
        [Description("Set to 1 to enable Spatial AQ")]
        public bool? spatial_aq
        {
            get => Options.Bool["spatial-aq"];
            set => Options.Bool["spatial-aq"] = value;
        }

        /// <summary>
        /// Gets or sets Set to 1 to enable Temporal AQ.
        /// </summary>
        [DefaultValue(false)]
        [Description("Set to 1 to enable Temporal AQ")]
        public bool? temporal_aq
        {
            get => Options.Bool["temporal-aq"];
            set => Options.Bool["temporal-aq"] = value;
        }

        /// <summary>
        /// Gets or sets Set 1 to indicate zero latency operation (no reordering delay).
        /// </summary>
        [DefaultValue(false)]
        [Description("Set 1 to indicate zero latency operation (no reordering delay)")]
        public bool? zerolatency
        {
            get => Options.Bool["zerolatency"];
            set => Options.Bool["zerolatency"] = value;
        }

        /// <summary>
        /// Gets or sets Set this to 1 to enable automatic insertion of non-reference P-frames.
        /// </summary>
        [DefaultValue(false)]
        [Description("Set this to 1 to enable automatic insertion of non-reference P-frames")]
        public bool? nonref_p
        {
            get => Options.Bool["nonref_p"];
            set => Options.Bool["nonref_p"] = value;
        }

        /// <summary>
        /// Gets or sets Set 1 to minimize GOP-to-GOP rate fluctuations.
        /// </summary>
        [DefaultValue(false)]
        [Description("Set 1 to minimize GOP-to-GOP rate fluctuations")]
        public bool? strict_gop
        {
            get => Options.Bool["strict_gop"];
            set => Options.Bool["strict_gop"] = value;
        }

        /// <summary>
        /// Gets or sets When Spatial AQ is enabled, this field is used to specify AQ strength. AQ strength scale is from 1 (low) - 15 (aggressive).
        /// </summary>
        [DefaultValue(8)]
        [Description("When Spatial AQ is enabled, this field is used to specify AQ strength. AQ strength scale is from 1 (low) - 15 (aggressive)")]
        public int? aq_strength
        {
            // The default of 8 sits inside the described scale of 1 to 15. Nothing here clamps
            // values outside that scale, and the option only matters when spatial_aq is set.
            get => Options.Int["aq-strength"];
            set => Options.Int["aq-strength"] = value;
        }

        /// <summary>
        /// Gets or sets Set target quality level (0 to 51, 0 means automatic) for constant quality mode in VBR rate control.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set target quality level (0 to 51, 0 means automatic) for constant quality mode in VBR rate control")]
        public float? cq
        {
            // cq is the only option read and written through Options.Float. The range in its
            // description, 0 to 51 with 0 for automatic, is not checked here.
            get => Options.Float["cq"];
            set => Options.Float["cq"] = value;
        }

        /// <summary>
        /// Gets or sets Use access unit delimiters.
        /// </summary>
        [DefaultValue(false)]
        [Description("Use access unit delimiters")]
        public bool? aud
        {
            get => Options.Bool["aud"];
            set => Options.Bool["aud"] = value;
        }

        /// <summary>
        /// Gets or sets Bluray compatibility workarounds.
        /// </summary>
        [DefaultValue(false)]
        [Description("Bluray compatibility workarounds")]
        public bool? bluray_compat
        {
            get => Options.Bool["bluray-compat"];
            set => Options.Bool["bluray-compat"] = value;
        }

        /// <summary>
        /// Gets or sets Initial QP value for P frame.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Initial QP value for P frame")]
        public int? init_qpP
        {
            // The three init_qp options and qp all declare -1 as their default, and none of them
            // checks a range here.
            get => Options.Int["init_qpP"];
            set => Options.Int["init_qpP"] = value;
        }

        /// <summary>
        /// Gets or sets Initial QP value for B frame.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Initial QP value for B frame")]
        public int? init_qpB
        {
            get => Options.Int["init_qpB"];
            set => Options.Int["init_qpB"] = value;
        }

        /// <summary>
        /// Gets or sets Initial QP value for I frame.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Initial QP value for I frame")]
        public int? init_qpI
        {
            get => Options.Int["init_qpI"];
            set => Options.Int["init_qpI"] = value;
        }

        /// <summary>
        /// Gets or sets Constant quantization parameter rate control method.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Constant quantization parameter rate control method")]
        public int? qp
        {
            get => Options.Int["qp"];
            set => Options.Int["qp"] = value;
        }

        /// <summary>
        /// Gets or sets Set 1 to enable weighted prediction.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set 1 to enable weighted prediction")]
        public int? weighted_pred
        {
            // weighted_pred is described as a 0/1 switch but is stored as an int. Values other
            // than 0 and 1 pass through unchanged.
            get => Options.Int["weighted_pred"];
            set => Options.Int["weighted_pred"] = value;
        }

        /// <summary>
        /// Gets or sets Coder type.
        /// </summary>
        [DefaultValue(coderEnum.@default)]
        [Description("Coder type")]
        public coderEnum? coder
        {
            // coderEnum gives ac the same number as cabac (1) and vlc the same as cavlc (2), so
            // after a round trip either name may appear. Note that @default is -1, which is
            // distinct from auto at 0.
            get => (coderEnum?)Options.Int["coder"];
            set => Options.Int["coder"] = (int?)value;
        }

        /// <summary>
        /// Gets or sets Use B frames as references.
        /// </summary>
        [DefaultValue(b_ref_modeEnum.disabled)]
        [Description("Use B frames as references")]
        public b_ref_modeEnum? b_ref_mode
        {
            // With middle (2), half the B frames serve as references. For example, 4 B frames give
            // 2 reference B frames. Note that disabled is 0, which is also the declared default.
            get => (b_ref_modeEnum?)Options.Int["b_ref_mode"];
            set => Options.Int["b_ref_mode"] = (int?)value;
        }

        /// <summary>
        /// Gets or sets Use A53 Closed Captions (if available).
        /// </summary>
        [DefaultValue(true)]
        [Description("Use A53 Closed Captions (if available)")]
        public bool? a53cc
        {
            get => Options.Bool["a53cc"];
            set => Options.Bool["a53cc"] = value;
        }

        /// <summary>
        /// Gets or sets Specifies the DPB size used for encoding (0 means automatic).
        /// </summary>
        [DefaultValue(0)]
        [Description("Specifies the DPB size used for encoding (0 means automatic)")]
        public int? dpb_size
        {
            get => Options.Int["dpb_size"];
            set => Options.Int["dpb_size"] = value;
        }

        /// <summary>
        /// Coder type.
        /// </summary>
        public enum coderEnum
        {
            /// <summary>
            /// The default value.
            /// </summary>
            [Description("The default value")]
            @default = -1,

            /// <summary>
            /// The auto value.
            /// </summary>
            [Description("The auto value")]
            auto = 0,

            /// <summary>
            /// The cabac value.
            /// </summary>
            [Description("The cabac value")]
            cabac = 1,

            /// <summary>
            /// The cavlc value.
            /// </summary>
            [Description("The cavlc value")]
            cavlc = 2,

            /// <summary>
            /// The ac value.
            /// </summary>
            [Description("The ac value")]
            ac = 1,

            /// <summary>
            /// The vlc value.
            /// </summary>
            [Description("The vlc value")]
            vlc = 2,
        }

        /// <summary>
        /// Use B frames as references.
        /// </summary>
        public enum b_ref_modeEnum
        {
            /// <summary>
            /// B frames will not be used for reference.
            /// </summary>
            [Description("B frames will not be used for reference")]
            disabled = 0,

            /// <summary>
            /// Each B frame will be used for reference.
            /// </summary>
            [Description("Each B frame will be used for reference")]
            each = 1,

            /// <summary>
            /// Only (number of B frames)/2 will be used for reference.
            /// </summary>
            [Description("Only (number of B frames)/2 will be used for reference")]
            middle = 2,
        }

        /// <summary>
        /// gpu.
        /// </summary>
        public enum gpuEnum
        {
            /// <summary>
            /// Pick the first device available.
            /// </summary>
            [Description("Pick the first device available")]
            any = -1,

            /// <summary>
            /// List the available devices.
            /// </summary>
            [Description("List the available devices")]
            list = -2,
        }

        /// <summary>
        /// level.
        /// </summary>
        public enum levelEnum
        {
            /// <summary>
            /// The auto value.
            /// </summary>
            [Description("The auto value")]
            auto = 0,

            /// <summary>
            /// The 1 value.
            /// </summary>
            [Description("The 1 value")]
            _1 = 10,

            /// <summary>
            /// The 1.0 value.
            /// </summary>
            [Description("The 1.0 value")]
            _1_0 = 10,

            /// <summary>
            /// The 1b value.
            /// </summary>
            [Description("The 1b value")]
            _1b = 9,

            /// <summary>
            /// The 1.0b value.
            /// </summary>
            [Description("The 1.0b value")]
            _1_0b = 9,

            /// <summary>
            /// The 1.1 value.
            /// </summary>
            [Description("The 1.1 value")]
            _1_1 = 11,

            /// <summary>
            /// The 1.2 value.
            /// </summary>
            [Description("The 1.2 value")]
            _1_2 = 12,

            /// <summary>
            /// The 1.3 value.
            /// </summary>
            [Description("The 1.3 value")]
            _1_3 = 13,

            /// <summary>
            /// The 2 value.
            /// </summary>
            [Description("The 2 value")]
            _2 = 20,

            /// <summary>
            /// The 2.0 value.
            /// </summary>
            [Description("The 2.0 value")]
            _2_0 = 20,

            /// <summary>
            /// The 2.1 value.
            /// </summary>
            [Description("The 2.1 value")]
            _2_1 = 21,

            /// <summary>
            /// The 2.2 value.
            /// </summary>
            [Description("The 2.2 value")]
            _2_2 = 22,

            /// <summary>
            /// The 3 value.
            /// </summary>
            [Description("The 3 value")]
            _3 = 30,

            /// <summary>
            /// The 3.0 value.
            /// </summary>
            [Description("The 3.0 value")]
            _3_0 = 30,

            /// <summary>
            /// The 3.1 value.
            /// </summary>
            [Description("The 3.1 value")]
            _3_1 = 31,

            /// <summary>
            /// The 3.2 value.
            /// </summary>
            [Description("The 3.2 value")]
            _3_2 = 32,

            /// <summary>
            /// The 4 value.
            /// </summary>
            [Description("The 4 value")]
            _4 = 40,

            /// <summary>
            /// The 4.0 value.
            /// </summary>
            [Description("The 4.0 value")]
            _4_0 = 40,

            /// <summary>
            /// The 4.1 value.
            /// </summary>
            [Description("The 4.1 value")]
            _4_1 = 41,

            /// <summary>
            /// The 4.2 value.
            /// </summary>
            [Description("The 4.2 value")]
            _4_2 = 42,

            /// <summary>
            /// The 5 value.
            /// </summary>
            [Description("The 5 value")]
            _5 = 50,

            /// <summary>
            /// The 5.0 value.
            /// </summary>
            [Description("The 5.0 value")]
            _5_0 = 50,

            /// <summary>
            /// The 5.1 value.
            /// </summary>
            [Description("The 5.1 value")]
            _5_1 = 51,

            /// <summary>
            /// The 5.2 value.
            /// </summary>
            [Description("The 5.2 value")]
            _5_2 = 52,
        }

        /// <summary>
        /// preset.
        /// </summary>
        public enum presetEnum
        {
            /// <summary>
            /// The default value.
            /// </summary>
            [Description("The default value")]
            @default = 0,

            /// <summary>
            /// Hq 2 passes.
            /// </summary>
            [Description("Hq 2 passes")]
            slow = 1,

            /// <summary>
            /// Hq 1 pass.
            /// </summary>
            [Description("Hq 1 pass")]
            medium = 2,

            /// <summary>
            /// Hp 1 pass.
            /// </summary>
            [Description("Hp 1 pass")]
            fast = 3,

            /// <summary>
            /// The hp value.
            /// </summary>
            [Description("The hp value")]
            hp = 4,

            /// <summary>
            /// The hq value.
            /// </summary>
            [Description("The hq value")]
            hq = 5,

            /// <summary>
            /// The bd value.
            /// </summary>
            [Description("The bd value")]
            bd = 6,

            /// <summary>
            /// Low latency.
            /// </summary>
            [Description("Low latency")]
            ll = 7,

            /// <summary>
            /// Low latency hq.
            /// </summary>
            [Description("Low latency hq")]
            llhq = 8,

            /// <summary>
            /// Low latency hp.
            /// </summary>
            [Description("Low latency hp")]
            llhp = 9,

            /// <summary>
            /// The lossless value.
            /// </summary>
            [Description("The lossless value")]
            lossless = 10,

            /// <summary>
            /// The losslesshp value.
            /// </summary>
            [Description("The losslesshp value")]
            losslesshp = 11,
        }

        /// <summary>
        /// profile.
        /// </summary>
        public enum profileEnum
        {
            /// <summary>
            /// The baseline value.
            /// </summary>
            [Description("The baseline value")]
            baseline = 0,

            /// <summary>
            /// The main value.
            /// </summary>
            [Description("The main value")]
            main = 1,

            /// <summary>
            /// The high value.
            /// </summary>
            [Description("The high value")]
            high = 2,

            /// <summary>
            /// The high444p value.
            /// </summary>
            [Description("The high444p value")]
            high444p = 3,
        }

        /// <summary>
        /// rc.
        /// </summary>
        public enum rcEnum
        {
            /// <summary>
            /// Constant QP mode.
            /// </summary>
            [Description("Constant QP mode")]
            constqp = 0,

            /// <summary>
            /// Variable bitrate mode.
            /// </summary>
            [Description("Variable bitrate mode")]
            vbr = 1,

            /// <summary>
            /// Constant bitrate mode.
            /// </summary>
            [Description("Constant bitrate mode")]
            cbr = 2,

            /// <summary>
            /// Variable bitrate mode with MinQP (deprecated).
            /// </summary>
            [Description("Variable bitrate mode with MinQP (deprecated)")]
            vbr_minqp = 8388612,

            /// <summary>
            /// Multi-pass optimized for image quality (deprecated).
            /// </summary>
            [Description("Multi-pass optimized for image quality (deprecated)")]
            ll_2pass_quality = 8388616,

            /// <summary>
            /// Multi-pass optimized for constant frame size (deprecated).
            /// </summary>
            [Description("Multi-pass optimized for constant frame size (deprecated)")]
            ll_2pass_size = 8388624,

            /// <summary>
            /// Multi-pass variable bitrate mode (deprecated).
            /// </summary>
            [Description("Multi-pass variable bitrate mode (deprecated)")]
            vbr_2pass = 8388640,

            /// <summary>
            /// Constant bitrate low delay high quality mode.
            /// </summary>
            [Description("Constant bitrate low delay high quality mode")]
            cbr_ld_hq = 8388616,

            /// <summary>
            /// Constant bitrate high quality mode.
            /// </summary>
            [Description("Constant bitrate high quality mode")]
            cbr_hq = 8388624,

            /// <summary>
            /// Variable bitrate high quality mode.
            /// </summary>
            [Description("Variable bitrate high quality mode")]
            vbr_hq = 8388640,
        }
    }
}
