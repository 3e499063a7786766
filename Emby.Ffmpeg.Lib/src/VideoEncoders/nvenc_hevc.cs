namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;
    using Emby.Media.Model.Types;

    /// <summary>
    /// NVIDIA NVENC hevc encoder Video encoder.
    /// </summary>
    [System.Serializable]
    public sealed class nvenc_hevc : VideoEncoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "nvenc_hevc";
        private const string ConstDescription = "NVIDIA NVENC hevc encoder";
        /// <summary>
        /// Raw GeneralCaps value handed unchanged to the base constructor. It is not built from
        /// named members here, so find which members it combines before editing the number.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Truncated | GeneralCaps.ParamChange;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices;
        private static readonly PixelFormat[] ConstPixelFormats;

        #region Booleans

        /// <summary>
        /// Gets or sets Use aud.
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: aud
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: false
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Use access unit delimiters")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? aud
        {
            // The store key is the FFmpeg option name, not the property name. The two differ
            // wherever the option name is not a valid C# identifier. The getter returns whatever
            // Options.Bool holds and never falls back to the DefaultValue attribute, so that
            // attribute is metadata only.
            get { return Options.Bool["aud"]; }
            // Assigning null passes null to the store rather than false. Each switch therefore has
            // three states, and callers must not read null as off.
            set { Options.Bool["aud"] = value; }
        }
        /// <summary>
        /// Gets or sets Use A53 Closed Captions (if available).
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: a53cc
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: true
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Use A53 Closed Captions (if available)")]
        [System.ComponentModel.DefaultValue(true)]
        public bool? a53cc
        {
            // This is the only switch in the class whose recorded default is true. Code that
            // treats a null here as false disagrees with that default.
            get { return Options.Bool["a53cc"]; }
            set { Options.Bool["a53cc"] = value; }
        }
        /// <summary>
        /// Gets or sets Bluray compatibility workarounds.
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: bluray-compat
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: false
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Bluray compatibility workarounds")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? bluray_compat
        {
            // The key keeps the hyphen of the option name while the property uses an underscore.
            // Writing "bluray_compat" as the key would store a different option name.
            get { return Options.Bool["bluray-compat"]; }
            set { Options.Bool["bluray-compat"] = value; }
        }
        /// <summary>
        /// Gets or sets Use cbr encoding mode.
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: cbr
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: false
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Use cbr encoding mode")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? cbr
        {
            get { return Options.Bool["cbr"]; }
            set { Options.Bool["cbr"] = value; }
        }
        /// <summary>
        /// Gets or sets Use 2pass encoding mode.
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: 2pass
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: null
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Use 2pass encoding mode")]
        [System.ComponentModel.DefaultValue(null)]
        public bool? _2pass
        {
            // The property takes a leading underscore because a C# identifier cannot start with a
            // digit, while the key stays "2pass". Its recorded default is null rather than false,
            // and the (string)null cast selects the string overload of DefaultValueAttribute.
            get { return Options.Bool["2pass"]; }
            set { Options.Bool["2pass"] = value; }
        }
        /// <summary>
        /// Gets or sets If forcing keyframes, force them as IDR frames..
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: forced-idr
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: false
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("If forcing keyframes, force them as IDR frames.")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? forced_idr
        {
            // Hyphenated key, as with bluray-compat. Per its description it matters only while
            // keyframes are being forced.
            get { return Options.Bool["forced-idr"]; }
            set { Options.Bool["forced-idr"] = value; }
        }
        /// <summary>
        /// Gets or sets Set this to <c>true</c> to enable automatic insertion of non-reference P-frames.
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: nonref_p
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: false
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Set this to 1 to enable automatic insertion of non-reference P-frames")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? nonref_p
        {
            // This key uses an underscore, the same as its property, while others use hyphens. No
            // single rule turns property names into keys, so copy each key from the option name.
            get { return Options.Bool["nonref_p"]; }
            set { Options.Bool["nonref_p"] = value; }
        }
        /// <summary>
        /// Gets or sets When lookahead is enabled, set this to 1 to disable adaptive I-frame insertion at scene cuts.
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: no-scenecut
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: false
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("When lookahead is enabled, set this to 1 to disable adaptive I-frame insertion at scene cuts")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? no_scenecut
        {
            // Hyphenated key. Its description ties it to lookahead being enabled, so read it
            // together with rc_lookahead.
            get { return Options.Bool["no-scenecut"]; }
            set { Options.Bool["no-scenecut"] = value; }
        }
        /// <summary>
        /// Gets or sets Set 1 to indicate zero latency operation (no reordering delay).
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: zerolatency
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: false
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Set 1 to indicate zero latency operation (no reordering delay)")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? zerolatency
        {
            get { return Options.Bool["zerolatency"]; }
            set { Options.Bool["zerolatency"] = value; }
        }
        /// <summary>
        /// Gets or sets Set to 1 to enable Spatial AQ.
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: spatial_aq
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: false
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Set to 1 to enable Spatial AQ")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? spatial_aq
        {
            // aq_strength is described as applying only while this switch is on. Setting
            // aq_strength alone leaves spatial AQ at whatever this option holds.
            get { return Options.Bool["spatial_aq"]; }
            set { Options.Bool["spatial_aq"] = value; }
        }
        /// <summary>
        /// Gets or sets Set to 1 to enable Temporal AQ.
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: temporal_aq
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: false
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Set to 1 to enable Temporal AQ")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? temporal_aq
        {
            get { return Options.Bool["temporal_aq"]; }
            set { Options.Bool["temporal_aq"] = value; }
        }
        /// <summary>
        /// Gets or sets Use timecode (if available).
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: s12m_tc
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: false
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Use timecode (if available)")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? s12m_tc
        {
            get { return Options.Bool["s12m_tc"]; }
            set { Options.Bool["s12m_tc"] = value; }
        }
        /// <summary>
        /// Gets or sets Minimize GOP-to-GOP rate fluctuations.
        /// </summary>
        /// <value>
        /// A Nullable Bool.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Boolean, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: strict_gop
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_BOOL
        /// </para>
        /// <para>
        /// Default value: false
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Set 1 to minimize GOP-to-GOP rate fluctuations")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? strict_gop
        {
            get { return Options.Bool["strict_gop"]; }
            set { Options.Bool["strict_gop"] = value; }
        }
        /// <summary>
        /// Gets or sets Number of concurrent surfaces.
        /// </summary>
        /// <value>
        /// A Nullable Int.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Int32, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: surfaces
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: 0
        /// </para>
        /// <para>
        /// Minimum Value: 0
        /// </para>
        /// <para>
        /// Maximum Value: 64
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Number of concurrent surfaces")]
        [System.ComponentModel.DefaultValue(0)]
        public int? surfaces
        {
            // An int option listed among the switches and stored through Options.Int, not
            // Options.Bool. The setter passes the value through, so the 0 to 64 range in the
            // remarks holds only if callers keep to it.
            get { return Options.Int["surfaces"]; }
            set { Options.Int["surfaces"] = value; }
        }
        /// <summary>
        /// Gets or sets Specifies the DPB size used for encoding.
        /// </summary>
        /// <value>
        /// A Nullable Int.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Int32, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: dpb_size
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: 0
        /// </para>
        /// <para>
        /// Minimum Value: 0
        /// </para>
        /// <para>
        /// Maximum Value: 32
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Specifies the DPB size used for encoding (0 means automatic)")]
        [System.ComponentModel.DefaultValue(0)]
        public int? dpb_size
        {
            // The description gives 0, the default, as automatic sizing. As with surfaces, a value
            // above 32 reaches the store as given.
            get { return Options.Int["dpb_size"]; }
            set { Options.Int["dpb_size"] = value; }
        }

        #endregion Booleans
        #region Enums

        /// <summary>
        /// Gets or sets Set the encoding preset.
        /// </summary>
        /// <value>
        /// A Nullable presetEnum.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[Emby.Ffmpeg.Lib.VideoEncoders.nvenc_hevc+presetEnum, Emby.Ffmpeg.Lib, Version=4.11.0.13, Culture=neutral, PublicKeyToken=null]].
        /// </para>
        /// <para>
        /// Option value: preset
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: 2
        /// </para>
        /// <para>
        /// Minimum Value: 0
        /// </para>
        /// <para>
        /// Maximum Value: 17
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Set the encoding preset")]
        [System.ComponentModel.DefaultValue(presetEnum.medium)]
        public presetEnum? preset
        {
            get
            {
                // The cast does not check that the stored int names a member. The remarks allow up
                // to 17 while members stop at losslesshp = 11, so 12 to 17 come back as unnamed
                // presetEnum values.
                var ret = Options.Int["preset"];
                return ret==null ? default(presetEnum?) : (presetEnum)ret.Value;
            }
            // Casting the nullable enum to int? keeps null as null. presetEnum.medium is stored as
            // 2, the recorded default.
            set { Options.Int["preset"] = ((int?) value); }
        }
        /// <summary>
        /// Enum Description(s):
        /// </summary>
        public enum presetEnum
        {
            /// <summary>
            /// The default value
            /// </summary>
            [Description("The default value")]
            @default = 0,
            /// <summary>
            /// Hq 2 passes
            /// </summary>
            [Description("Hq 2 passes")]
            slow = 1,
            /// <summary>
            /// Hq 1 pass
            /// </summary>
            [Description("Hq 1 pass")]
            medium = 2,
            /// <summary>
            /// Hp 1 pass
            /// </summary>
            [Description("Hp 1 pass")]
            fast = 3,
            /// <summary>
            /// The hp value
            /// </summary>
            [Description("The hp value")]
            hp = 4,
            /// <summary>
            /// The hq value
            /// </summary>
            [Description("The hq value")]
            hq = 5,
            /// <summary>
            /// The bd value
            /// </summary>
            [Description("The bd value")]
            bd = 6,
            /// <summary>
            /// Low latency
            /// </summary>
            [Description("Low latency")]
            ll = 7,
            /// <summary>
            /// Low latency hq
            /// </summary>
            [Description("Low latency hq")]
            llhq = 8,
            /// <summary>
            /// Low latency hp
            /// </summary>
            [Description("Low latency hp")]
            llhp = 9,
            /// <summary>
            /// Lossless
            /// </summary>
            [Description("Lossless")]
            lossless = 10,
            /// <summary>
            /// Lossless hp
            /// </summary>
            [Description("Lossless hp")]
            losslesshp = 11,
        }
        /// <summary>
        /// Gets or sets Set the encoding profile.
        /// </summary>
        /// <value>
        /// A Nullable profileEnum.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[Emby.Ffmpeg.Lib.VideoEncoders.nvenc_hevc+profileEnum, Emby.Ffmpeg.Lib, Version=4.11.0.13, Culture=neutral, PublicKeyToken=null]].
        /// </para>
        /// <para>
        /// Option value: profile
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: 0
        /// </para>
        /// <para>
        /// Minimum Value: 0
        /// </para>
        /// <para>
        /// Maximum Value: 4
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Set the encoding profile")]
        [System.ComponentModel.DefaultValue(profileEnum.main)]
        public profileEnum? profile
        {
            get
            {
                // Members run 0 to 2 while the remarks allow up to 4, so a stored 3 or 4 reads
                // back as an unnamed profileEnum value.
                var ret = Options.Int["profile"];
                return ret==null ? default(profileEnum?) : (profileEnum)ret.Value;
            }
            // profileEnum.main is stored as 0, matching the recorded default. main10 becomes 1 and
            // rext becomes 2.
            set { Options.Int["profile"] = ((int?) value); }
        }
        /// <summary>
        /// Enum Description(s):
        /// </summary>
        public enum profileEnum
        {
            /// <summary>
            /// The main value
            /// </summary>
            [Description("The main value")]
            main = 0,
            /// <summary>
            /// The main10 value
            /// </summary>
            [Description("The main10 value")]
            main10 = 1,
            /// <summary>
            /// The rext value
            /// </summary>
            [Description("The rext value")]
            rext = 2,
        }
        /// <summary>
        /// Gets or sets Override the preset rate-control.
        /// </summary>
        /// <value>
        /// A Nullable rcEnum.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[Emby.Ffmpeg.Lib.VideoEncoders.nvenc_hevc+rcEnum, Emby.Ffmpeg.Lib, Version=4.11.0.13, Culture=neutral, PublicKeyToken=null]].
        /// </para>
        /// <para>
        /// Option value: rc
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: -1
        /// </para>
        /// <para>
        /// Minimum Value: -1
        /// </para>
        /// <para>
        /// Maximum Value: 8388641
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Override the preset rate-control")]
        [System.ComponentModel.DefaultValue(-1)]
        public rcEnum? rc
        {
            get
            {
                // The recorded default -1 has no member, so reading it gives (rcEnum)-1. Several
                // members share a value: ll_2pass_quality and cbr_ld_hq are both 8388616,
                // ll_2pass_size and cbr_hq are 8388624, and vbr_2pass and vbr_hq are 8388640.
                // Enum.ToString may print either name for a shared value.
                var ret = Options.Int["rc"];
                return ret==null ? default(rcEnum?) : (rcEnum)ret.Value;
            }
            // Only the int reaches the store, so which of two aliased names was assigned is lost.
            // Assign cbr_hq and the value may later print as ll_2pass_size.
            set { Options.Int["rc"] = ((int?) value); }
        }
        /// <summary>
        /// Enum Description(s):
        /// </summary>
        public enum rcEnum
        {
            /// <summary>
            /// Constant QP mode
            /// </summary>
            [Description("Constant QP mode")]
            constqp = 0,
            /// <summary>
            /// Variable bitrate mode
            /// </summary>
            [Description("Variable bitrate mode")]
            vbr = 1,
            /// <summary>
            /// Constant bitrate mode
            /// </summary>
            [Description("Constant bitrate mode")]
            cbr = 2,
            /// <summary>
            /// Variable bitrate mode with MinQP (deprecated)
            /// </summary>
            [Description("Variable bitrate mode with MinQP (deprecated)")]
            vbr_minqp = 8388612,
            /// <summary>
            /// Multi-pass optimized for image quality (deprecated)
            /// </summary>
            [Description("Multi-pass optimized for image quality (deprecated)")]
            ll_2pass_quality = 8388616,
            /// <summary>
            /// Multi-pass optimized for constant frame size (deprecated)
            /// </summary>
            [Description("Multi-pass optimized for constant frame size (deprecated)")]
            ll_2pass_size = 8388624,
            /// <summary>
            /// Multi-pass variable bitrate mode (deprecated)
            /// </summary>
            [Description("Multi-pass variable bitrate mode (deprecated)")]
            vbr_2pass = 8388640,
            /// <summary>
            /// Constant bitrate low delay high quality mode
            /// </summary>
            [Description("Constant bitrate low delay high quality mode")]
            cbr_ld_hq = 8388616,
            /// <summary>
            /// Constant bitrate high quality mode
            /// </summary>
            [Description("Constant bitrate high quality mode")]
            cbr_hq = 8388624,
            /// <summary>
            /// Variable bitrate high quality mode
            /// </summary>
            [Description("Variable bitrate high quality mode")]
            vbr_hq = 8388640,
        }
        /// <summary>
        /// Gets or sets Selects which NVENC capable GPU to use. First GPU is 0, second is 1, and so on..
        /// </summary>
        /// <value>
        /// A Nullable gpuEnum.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[Emby.Ffmpeg.Lib.VideoEncoders.nvenc_hevc+gpuEnum, Emby.Ffmpeg.Lib, Version=4.11.0.13, Culture=neutral, PublicKeyToken=null]].
        /// </para>
        /// <para>
        /// Option value: gpu
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: -1
        /// </para>
        /// <para>
        /// Minimum Value: -2
        /// </para>
        /// <para>
        /// Maximum Value: 2147483647
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Selects which NVENC capable GPU to use. First GPU is 0, second is 1, and so on.")]
        [System.ComponentModel.DefaultValue(gpuEnum.any)]
        public gpuEnum? gpu
        {
            get
            {
                // Only the two negative values have names. A device index is set by casting: the
                // second GPU, index 1 per the description, is (gpuEnum)1 and reads back unnamed.
                // The remarks allow indices up to int.MaxValue.
                var ret = Options.Int["gpu"];
                return ret==null ? default(gpuEnum?) : (gpuEnum)ret.Value;
            }
            // The cast copies the int unchanged, so gpuEnum.any stores -1, the recorded default,
            // and gpuEnum.list stores -2, the minimum.
            set { Options.Int["gpu"] = ((int?) value); }
        }
        /// <summary>
        /// Enum Description(s):
        /// </summary>
        public enum gpuEnum
        {
            /// <summary>
            /// Pick the first device available
            /// </summary>
            [Description("Pick the first device available")]
            any = -1,
            /// <summary>
            /// List the available devices
            /// </summary>
            [Description("List the available devices")]
            list = -2,
        }
        /// <summary>
        /// Gets or sets Set the encoding level restriction.
        /// </summary>
        /// <value>
        /// A Nullable levelEnum.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[Emby.Ffmpeg.Lib.VideoEncoders.nvenc_hevc+levelEnum, Emby.Ffmpeg.Lib, Version=4.11.0.13, Culture=neutral, PublicKeyToken=null]].
        /// </para>
        /// <para>
        /// Option value: level
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: 0
        /// </para>
        /// <para>
        /// Minimum Value: 0
        /// </para>
        /// <para>
        /// Maximum Value: 186
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Set the encoding level restriction")]
        [System.ComponentModel.DefaultValue(levelEnum.auto)]
        public levelEnum? level
        {
            get
            {
                // Member values are the level times 30: 2.1 gives 63, 5.2 gives 156, and 6.2 gives
                // 186, the maximum in the remarks. 0 is auto. An int that fits no level, such as
                // 45, still casts without error.
                var ret = Options.Int["level"];
                return ret==null ? default(levelEnum?) : (levelEnum)ret.Value;
            }
            // _1 and _1_0 both hold 30, and likewise the 2, 3, 4, 5 and 6 pairs with their .0
            // forms. Either name stores the same int, and the name printed on reading may be
            // either.
            set { Options.Int["level"] = ((int?) value); }
        }
        /// <summary>
        /// Enum Description(s):
        /// </summary>
        public enum levelEnum
        {
            /// <summary>
            /// The auto value
            /// </summary>
            [Description("The auto value")]
            auto = 0,
            /// <summary>
            /// The 1 value
            /// </summary>
            [Description("The 1 value")]
            _1 = 30,
            /// <summary>
            /// The 1.0 value
            /// </summary>
            [Description("The 1.0 value")]
            _1_0 = 30,
            /// <summary>
            /// The 2 value
            /// </summary>
            [Description("The 2 value")]
            _2 = 60,
            /// <summary>
            /// The 2.0 value
            /// </summary>
            [Description("The 2.0 value")]
            _2_0 = 60,
            /// <summary>
            /// The 2.1 value
            /// </summary>
            [Description("The 2.1 value")]
            _2_1 = 63,
            /// <summary>
            /// The 3 value
            /// </summary>
            [Description("The 3 value")]
            _3 = 90,
            /// <summary>
            /// The 3.0 value
            /// </summary>
            [Description("The 3.0 value")]
            _3_0 = 90,
            /// <summary>
            /// The 3.1 value
            /// </summary>
            [Description("The 3.1 value")]
            _3_1 = 93,
            /// <summary>
            /// The 4 value
            /// </summary>
            [Description("The 4 value")]
            _4 = 120,
            /// <summary>
            /// The 4.0 value
            /// </summary>
            [Description("The 4.0 value")]
            _4_0 = 120,
            /// <summary>
            /// The 4.1 value
            /// </summary>
            [Description("The 4.1 value")]
            _4_1 = 123,
            /// <summary>
            /// The 5 value
            /// </summary>
            [Description("The 5 value")]
            _5 = 150,
            /// <summary>
            /// The 5.0 value
            /// </summary>
            [Description("The 5.0 value")]
            _5_0 = 150,
            /// <summary>
            /// The 5.1 value
            /// </summary>
            [Description("The 5.1 value")]
            _5_1 = 153,
            /// <summary>
            /// The 5.2 value
            /// </summary>
            [Description("The 5.2 value")]
            _5_2 = 156,
            /// <summary>
            /// The 6 value
            /// </summary>
            [Description("The 6 value")]
            _6 = 180,
            /// <summary>
            /// The 6.0 value
            /// </summary>
            [Description("The 6.0 value")]
            _6_0 = 180,
            /// <summary>
            /// The 6.1 value
            /// </summary>
            [Description("The 6.1 value")]
            _6_1 = 183,
            /// <summary>
            /// The 6.2 value
            /// </summary>
            [Description("The 6.2 value")]
            _6_2 = 186,
        }
        /// <summary>
        /// Gets or sets Set the encoding tier.
        /// </summary>
        /// <value>
        /// A Nullable tierEnum.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[Emby.Ffmpeg.Lib.VideoEncoders.nvenc_hevc+tierEnum, Emby.Ffmpeg.Lib, Version=4.11.0.13, Culture=neutral, PublicKeyToken=null]].
        /// </para>
        /// <para>
        /// Option value: tier
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: 0
        /// </para>
        /// <para>
        /// Minimum Value: 0
        /// </para>
        /// <para>
        /// Maximum Value: 1
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Set the encoding tier")]
        [System.ComponentModel.DefaultValue(tierEnum.main)]
        public tierEnum? tier
        {
            get
            {
                // The two members cover the whole 0 to 1 range in the remarks, so every in-range
                // stored value reads back with a name.
                var ret = Options.Int["tier"];
                return ret==null ? default(tierEnum?) : (tierEnum)ret.Value;
            }
            set { Options.Int["tier"] = ((int?) value); }
        }
        /// <summary>
        /// Enum Description(s):
        /// </summary>
        public enum tierEnum
        {
            /// <summary>
            /// The main value
            /// </summary>
            [Description("The main value")]
            main = 0,
            /// <summary>
            /// The high value
            /// </summary>
            [Description("The high value")]
            high = 1,
        }
        /// <summary>
        /// Gets or sets Use B frames as references.
        /// </summary>
        /// <value>
        /// A Nullable b_ref_modeEnum.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[Emby.Ffmpeg.Lib.VideoEncoders.nvenc_hevc+b_ref_modeEnum, Emby.Ffmpeg.Lib, Version=4.11.0.13, Culture=neutral, PublicKeyToken=null]].
        /// </para>
        /// <para>
        /// Option value: b_ref_mode
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: 0
        /// </para>
        /// <para>
        /// Minimum Value: 0
        /// </para>
        /// <para>
        /// Maximum Value: 2
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Use B frames as references")]
        [System.ComponentModel.DefaultValue(b_ref_modeEnum.disabled)]
        public b_ref_modeEnum? b_ref_mode
        {
            get
            {
                // Members cover the whole 0 to 2 range. middle is described as using half the B
                // frames as references: with 4 B frames, 2 serve as references.
                var ret = Options.Int["b_ref_mode"];
                return ret==null ? default(b_ref_modeEnum?) : (b_ref_modeEnum)ret.Value;
            }
            set { Options.Int["b_ref_mode"] = ((int?) value); }
        }
        /// <summary>
        /// Enum Description(s):
        /// </summary>
        public enum b_ref_modeEnum
        {
            /// <summary>
            /// B frames will not be used for reference
            /// </summary>
            [Description("B frames will not be used for reference")]
            disabled = 0,
            /// <summary>
            /// Each B frame will be used for reference
            /// </summary>
            [Description("Each B frame will be used for reference")]
            each = 1,
            /// <summary>
            /// Only (number of B frames)/2 will be used for reference
            /// </summary>
            [Description("Only (number of B frames)/2 will be used for reference")]
            middle = 2,
        }
        #endregion Enums
        #region Ints

        /// <summary>
        /// Gets or sets Number of frames to look ahead for rate-control.
        /// </summary>
        /// <value>
        /// A Nullable Int.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Int32, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: rc-lookahead
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: 0
        /// </para>
        /// <para>
        /// Minimum Value: 0
        /// </para>
        /// <para>
        /// Maximum Value: 250
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Number of frames to look ahead for rate-control")]
        [System.ComponentModel.DefaultValue(0)]
        public int? rc_lookahead
        {
            // Hyphenated key. The setter does not clamp to 250, and no_scenecut's description
            // depends on lookahead being enabled.
            get { return Options.Int["rc-lookahead"]; }
            set { Options.Int["rc-lookahead"] = value; }
        }
        /// <summary>
        /// Gets or sets Delay frame output by the given amount of frames.
        /// </summary>
        /// <value>
        /// A Nullable Int.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Int32, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: delay
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: 2147483647
        /// </para>
        /// <para>
        /// Minimum Value: 0
        /// </para>
        /// <para>
        /// Maximum Value: 2147483647
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Delay frame output by the given amount of frames")]
        [System.ComponentModel.DefaultValue(2147483647)]
        public int? delay
        {
            // The default and the maximum are both int.MaxValue, so arithmetic on the default
            // overflows: adding 1 wraps to int.MinValue in unchecked C#. Compare against it rather
            // than computing with it.
            get { return Options.Int["delay"]; }
            set { Options.Int["delay"] = value; }
        }
        /// <summary>
        /// Gets or sets Constant quantization parameter rate control method.
        /// </summary>
        /// <value>
        /// A Nullable Int.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Int32, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: qp
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: -1
        /// </para>
        /// <para>
        /// Minimum Value: -1
        /// </para>
        /// <para>
        /// Maximum Value: 51
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Constant quantization parameter rate control method")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? qp
        {
            // The default -1 is also the minimum and sits one below the 0 to 51 quantizer range.
            // Any range check on a stored qp must still accept -1.
            get { return Options.Int["qp"]; }
            set { Options.Int["qp"] = value; }
        }
        /// <summary>
        /// Gets or sets Initial QP value for P frame.
        /// </summary>
        /// <value>
        /// A Nullable Int.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Int32, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: init_qpP
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: -1
        /// </para>
        /// <para>
        /// Minimum Value: -1
        /// </para>
        /// <para>
        /// Maximum Value: 51
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Initial QP value for P frame")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? init_qpP
        {
            get { return Options.Int["init_qpP"]; }
            set { Options.Int["init_qpP"] = value; }
        }
        /// <summary>
        /// Gets or sets Initial QP value for B frame.
        /// </summary>
        /// <value>
        /// A Nullable Int.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Int32, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: init_qpB
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: -1
        /// </para>
        /// <para>
        /// Minimum Value: -1
        /// </para>
        /// <para>
        /// Maximum Value: 51
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Initial QP value for B frame")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? init_qpB
        {
            get { return Options.Int["init_qpB"]; }
            set { Options.Int["init_qpB"] = value; }
        }
        /// <summary>
        /// Gets or sets Initial QP value for I frame.
        /// </summary>
        /// <value>
        /// A Nullable Int.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Int32, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: init_qpI
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: -1
        /// </para>
        /// <para>
        /// Minimum Value: -1
        /// </para>
        /// <para>
        /// Maximum Value: 51
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Initial QP value for I frame")]
        [System.ComponentModel.DefaultValue(-1)]
        public int? init_qpI
        {
            get { return Options.Int["init_qpI"]; }
            set { Options.Int["init_qpI"] = value; }
        }
        /// <summary>
        /// Gets or sets Set 1 to enable weighted prediction.
        /// </summary>
        /// <value>
        /// A Nullable Int.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Int32, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: weighted_pred
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: 0
        /// </para>
        /// <para>
        /// Minimum Value: 0
        /// </para>
        /// <para>
        /// Maximum Value: 1
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Set 1 to enable weighted prediction")]
        [System.ComponentModel.DefaultValue(0)]
        public int? weighted_pred
        {
            // Held as an int although only 0 and 1 are in range. Read and write it through
            // Options.Int, not Options.Bool, or the key lands in the wrong collection.
            get { return Options.Int["weighted_pred"]; }
            set { Options.Int["weighted_pred"] = value; }
        }
        /// <summary>
        /// Gets or sets Strength of adaptive quantization for spatial luma complexity, 0 (off) - 15 (maximum).
        /// </summary>
        /// <value>
        /// A Nullable Int.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Int32, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: aq-strength
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_INT
        /// </para>
        /// <para>
        /// Default value: 8
        /// </para>
        /// <para>
        /// Minimum Value: 0
        /// </para>
        /// <para>
        /// Maximum Value: 15
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("When Spatial AQ is enabled, this field is used to specify AQ strength. AQ strength scale is from 1 (low) - 15 (aggressive)")]
        [System.ComponentModel.DefaultValue(8)]
        public int? aq_strength
        {
            // Hyphenated key. Per its description it takes effect only when spatial_aq is true.
            // The default of 8 lies in the middle of the scale, which tops out at 15.
            get { return Options.Int["aq-strength"]; }
            set { Options.Int["aq-strength"] = value; }
        }
        #endregion Ints
        #region Floats

        /// <summary>
        /// Gets or sets Set target quality level (0 to 51, 0 means automatic) for constant quality mode in VBR rate control.
        /// </summary>
        /// <value>
        /// A Nullable Float.
        /// </value>
        /// <remarks>
        /// <para>
        /// System.Nullable`1[[System.Single, System.Private.CoreLib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]].
        /// </para>
        /// <para>
        /// Option value: cq
        /// </para>
        /// <para>
        /// Option Type: AV_OPT_TYPE_FLOAT
        /// </para>
        /// <para>
        /// Default value: 0.00000000
        /// </para>
        /// <para>
        /// Minimum Value: 0.00000000
        /// </para>
        /// <para>
        /// Maximum Value: 51.00000000
        /// </para>
        /// </remarks>
        [System.ComponentModel.Description("Set target quality level (0 to 51, 0 means automatic) for constant quality mode in VBR rate control")]
        [System.ComponentModel.DefaultValue(0)]
        public float? cq
        {
            // A float option stored through Options.Float. Per the description 0, the default and
            // minimum, means automatic rather than a quality level, so do not treat the lowest
            // value as an extreme setting. The top value 51.0 matches the top of qp.
            get { return Options.Float["cq"]; }
            set { Options.Float["cq"] = value; }
        }
        #endregion Floats

        /// <summary>
        /// Constructors the nvenc_hevc class.
        /// </summary>
        public nvenc_hevc()
        : base("nvenc_hevc", "NVIDIA NVENC hevc encoder", ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        { }

        /// <summary>
        /// Gets the option definitions of the nvenc_hevc class.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
    }
}
