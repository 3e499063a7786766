namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    using Emby.Ffmpeg.Model.Options.Collections;

    using System.ComponentModel;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Types;

    using MediaBrowser.Model.Extensions;

    /// <summary>Defines the <see cref="hevc_nvenc" />.</summary>
    [System.Serializable]
    public sealed class hevc_nvenc : VideoEncoderBase
    {
        #region EnumDefinitions

        #region b_ref_modeEnum
        /// <summary>Defines the b_ref_modeEnum.</summary>
        public enum b_ref_modeEnum
        {
            /// <summary>
            /// B frames will not be used for reference.<br />- in the <b>information field</b> this enum value is identified by the <b>"disabled"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"disabled"</i></b> string
            /// </summary>
            [Description("B frames will not be used for reference")]
            disabled = 0,
            /// <summary>
            /// Each B frame will be used for reference.<br />- in the <b>information field</b> this enum value is identified by the <b>"each"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"each"</i></b> string
            /// </summary>
            [Description("Each B frame will be used for reference")]
            each = 1,
            /// <summary>
            /// Only (number of B frames)/2 will be used for reference.<br />- in the <b>information field</b> this enum value is identified by the <b>"middle"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"middle"</i></b> string
            /// </summary>
            [Description("Only (number of B frames)/2 will be used for reference")]
            middle = 2,
        }
        #endregion

        #region gpuEnum
        /// <summary>Defines the gpuEnum.</summary>
        public enum gpuEnum
        {
            /// <summary>
            /// Pick the first device available.<br />- in the <b>information field</b> this enum value is identified by the <b>"any"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"-1"</i></b> string
            /// </summary>
            [Description("Pick the first device available")]
            any = -1,
            /// <summary>
            /// List the available devices.<br />- in the <b>information field</b> this enum value is identified by the <b>"list"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"-2"</i></b> string
            /// </summary>
            [Description("List the available devices")]
            list = -2,
        }
        #endregion

        #region levelEnum
        /// <summary>Defines the levelEnum.</summary>
        public enum levelEnum
        {
            /// <summary>
            /// The auto value.<br />- in the <b>information field</b> this enum value is identified by the <b>"auto"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"auto"</i></b> string
            /// </summary>
            [Description("The auto value")]
            auto = 0,
            /// <summary>
            /// The 1 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"1"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"30"</i></b> string
            /// </summary>
            [Description("The 1 value")]
            _1 = 30,
            /// <summary>
            /// The 1.0 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"1.0"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"30"</i></b> string
            /// </summary>
            [Description("The 1.0 value")]
            _1_0 = 30,
            /// <summary>
            /// The 2 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"2"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"60"</i></b> string
            /// </summary>
            [Description("The 2 value")]
            _2 = 60,
            /// <summary>
            /// The 2.0 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"2.0"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"60"</i></b> string
            /// </summary>
            [Description("The 2.0 value")]
            _2_0 = 60,
            /// <summary>
            /// The 2.1 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"2.1"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"63"</i></b> string
            /// </summary>
            [Description("The 2.1 value")]
            _2_1 = 63,
            /// <summary>
            /// The 3 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"3"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"90"</i></b> string
            /// </summary>
            [Description("The 3 value")]
            _3 = 90,
            /// <summary>
            /// The 3.0 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"3.0"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"90"</i></b> string
            /// </summary>
            [Description("The 3.0 value")]
            _3_0 = 90,
            /// <summary>
            /// The 3.1 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"3.1"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"93"</i></b> string
            /// </summary>
            [Description("The 3.1 value")]
            _3_1 = 93,
            /// <summary>
            /// The 4 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"4"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"120"</i></b> string
            /// </summary>
            [Description("The 4 value")]
            _4 = 120,
            /// <summary>
            /// The 4.0 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"4.0"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"120"</i></b> string
            /// </summary>
            [Description("The 4.0 value")]
            _4_0 = 120,
            /// <summary>
            /// The 4.1 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"4.1"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"123"</i></b> string
            /// </summary>
            [Description("The 4.1 value")]
            _4_1 = 123,
            /// <summary>
            /// The 5 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"5"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"150"</i></b> string
            /// </summary>
            [Description("The 5 value")]
            _5 = 150,
            /// <summary>
            /// The 5.0 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"5.0"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"150"</i></b> string
            /// </summary>
            [Description("The 5.0 value")]
            _5_0 = 150,
            /// <summary>
            /// The 5.1 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"5.1"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"153"</i></b> string
            /// </summary>
            [Description("The 5.1 value")]
            _5_1 = 153,
            /// <summary>
            /// The 5.2 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"5.2"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"156"</i></b> string
            /// </summary>
            [Description("The 5.2 value")]
            _5_2 = 156,
            /// <summary>
            /// The 6 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"6"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"180"</i></b> string
            /// </summary>
            [Description("The 6 value")]
            _6 = 180,
            /// <summary>
            /// The 6.0 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"6.0"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"180"</i></b> string
            /// </summary>
            [Description("The 6.0 value")]
            _6_0 = 180,
            /// <summary>
            /// The 6.1 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"6.1"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"183"</i></b> string
            /// </summary>
            [Description("The 6.1 value")]
            _6_1 = 183,
            /// <summary>
            /// The 6.2 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"6.2"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"186"</i></b> string
            /// </summary>
            [Description("The 6.2 value")]
            _6_2 = 186,
        }
        #endregion

        #region multipassEnum
        /// <summary>Defines the multipassEnum.</summary>
        public enum multipassEnum
        {
            /// <summary>
            /// Single Pass.<br />- in the <b>information field</b> this enum value is identified by the <b>"disabled"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"disabled"</i></b> string
            /// </summary>
            [Description("Single Pass")]
            disabled = 0,
            /// <summary>
            /// Two Pass encoding is enabled where first Pass is quarter resolution.<br />- in the <b>information field</b> this enum value is identified by the <b>"qres"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"qres"</i></b> string
            /// </summary>
            [Description("Two Pass encoding is enabled where first Pass is quarter resolution")]
            qres = 1,
            /// <summary>
            /// Two Pass encoding is enabled where first Pass is full resolution.<br />- in the <b>information field</b> this enum value is identified by the <b>"fullres"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"fullres"</i></b> string
            /// </summary>
            [Description("Two Pass encoding is enabled where first Pass is full resolution")]
            fullres = 2,
        }
        #endregion

        #region presetEnum
        /// <summary>Defines the presetEnum.</summary>
        public enum presetEnum
        {
            /// <summary>
            /// The default value.<br />- in the <b>information field</b> this enum value is identified by the <b>"default"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"default"</i></b> string
            /// </summary>
            [Description("The default value")]
            @default = 0,
            /// <summary>
            /// Hq 2 passes.<br />- in the <b>information field</b> this enum value is identified by the <b>"slow"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"slow"</i></b> string
            /// </summary>
            [Description("Hq 2 passes")]
            slow = 1,
            /// <summary>
            /// Hq 1 pass.<br />- in the <b>information field</b> this enum value is identified by the <b>"medium"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"medium"</i></b> string
            /// </summary>
            [Description("Hq 1 pass")]
            medium = 2,
            /// <summary>
            /// Hp 1 pass.<br />- in the <b>information field</b> this enum value is identified by the <b>"fast"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"fast"</i></b> string
            /// </summary>
            [Description("Hp 1 pass")]
            fast = 3,
            /// <summary>
            /// The hp value.<br />- in the <b>information field</b> this enum value is identified by the <b>"hp"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"hp"</i></b> string
            /// </summary>
            [Description("The hp value")]
            hp = 4,
            /// <summary>
            /// The hq value.<br />- in the <b>information field</b> this enum value is identified by the <b>"hq"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"hq"</i></b> string
            /// </summary>
            [Description("The hq value")]
            hq = 5,
            /// <summary>
            /// The bd value.<br />- in the <b>information field</b> this enum value is identified by the <b>"bd"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"bd"</i></b> string
            /// </summary>
            [Description("The bd value")]
            bd = 6,
            /// <summary>
            /// Low latency.<br />- in the <b>information field</b> this enum value is identified by the <b>"ll"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"ll"</i></b> string
            /// </summary>
            [Description("Low latency")]
            ll = 7,
            /// <summary>
            /// Low latency hq.<br />- in the <b>information field</b> this enum value is identified by the <b>"llhq"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"llhq"</i></b> string
            /// </summary>
            [Description("Low latency hq")]
            llhq = 8,
            /// <summary>
            /// Low latency hp.<br />- in the <b>information field</b> this enum value is identified by the <b>"llhp"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"llhp"</i></b> string
            /// </summary>
            [Description("Low latency hp")]
            llhp = 9,
            /// <summary>
            /// Lossless.<br />- in the <b>information field</b> this enum value is identified by the <b>"lossless"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"lossless"</i></b> string
            /// </summary>
            [Description("Lossless")]
            lossless = 10,
            /// <summary>
            /// Lossless hp.<br />- in the <b>information field</b> this enum value is identified by the <b>"losslesshp"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"losslesshp"</i></b> string
            /// </summary>
            [Description("Lossless hp")]
            losslesshp = 11,
            /// <summary>
            /// Fastest (lowest quality).<br />- in the <b>information field</b> this enum value is identified by the <b>"p1"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"p1"</i></b> string
            /// </summary>
            [Description("Fastest (lowest quality)")]
            p1 = 12,
            /// <summary>
            /// Faster (lower quality).<br />- in the <b>information field</b> this enum value is identified by the <b>"p2"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"p2"</i></b> string
            /// </summary>
            [Description("Faster (lower quality)")]
            p2 = 13,
            /// <summary>
            /// Fast (low quality).<br />- in the <b>information field</b> this enum value is identified by the <b>"p3"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"p3"</i></b> string
            /// </summary>
            [Description("Fast (low quality)")]
            p3 = 14,
            /// <summary>
            /// Medium (default).<br />- in the <b>information field</b> this enum value is identified by the <b>"p4"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"p4"</i></b> string
            /// </summary>
            [Description("Medium (default)")]
            p4 = 15,
            /// <summary>
            /// Slow (good quality).<br />- in the <b>information field</b> this enum value is identified by the <b>"p5"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"p5"</i></b> string
            /// </summary>
            [Description("Slow (good quality)")]
            p5 = 16,
            /// <summary>
            /// Slower (better quality).<br />- in the <b>information field</b> this enum value is identified by the <b>"p6"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"p6"</i></b> string
            /// </summary>
            [Description("Slower (better quality)")]
            p6 = 17,
            /// <summary>
            /// Slowest (best quality).<br />- in the <b>information field</b> this enum value is identified by the <b>"p7"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"p7"</i></b> string
            /// </summary>
            [Description("Slowest (best quality)")]
            p7 = 18,
        }
        #endregion

        #region profileEnum
        /// <summary>Defines the profileEnum.</summary>
        public enum profileEnum
        {
            /// <summary>
            /// The main value.<br />- in the <b>information field</b> this enum value is identified by the <b>"main"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"main"</i></b> string
            /// </summary>
            [Description("The main value")]
            main = 0,
            /// <summary>
            /// The main10 value.<br />- in the <b>information field</b> this enum value is identified by the <b>"main10"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"main10"</i></b> string
            /// </summary>
            [Description("The main10 value")]
            main10 = 1,
            /// <summary>
            /// The rext value.<br />- in the <b>information field</b> this enum value is identified by the <b>"rext"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"rext"</i></b> string
            /// </summary>
            [Description("The rext value")]
            rext = 2,
        }
        #endregion

        #region rcEnum
        /// <summary>Defines the rcEnum.</summary>
        public enum rcEnum
        {
            /// <summary>
            /// Constant QP mode.<br />- in the <b>information field</b> this enum value is identified by the <b>"constqp"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"constqp"</i></b> string
            /// </summary>
            [Description("Constant QP mode")]
            constqp = 0,
            /// <summary>
            /// Variable bitrate mode.<br />- in the <b>information field</b> this enum value is identified by the <b>"vbr"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"vbr"</i></b> string
            /// </summary>
            [Description("Variable bitrate mode")]
            vbr = 1,
            /// <summary>
            /// Constant bitrate mode.<br />- in the <b>information field</b> this enum value is identified by the <b>"cbr"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"cbr"</i></b> string
            /// </summary>
            [Description("Constant bitrate mode")]
            cbr = 2,
            /// <summary>
            /// Variable bitrate mode with MinQP (deprecated).<br />- in the <b>information field</b> this enum value is identified by the <b>"vbr_minqp"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"8388612"</i></b> string
            /// </summary>
            [Description("Variable bitrate mode with MinQP (deprecated)")]
            vbr_minqp = 8388612,
            /// <summary>
            /// Multi-pass optimized for image quality (deprecated).<br />- in the <b>information field</b> this enum value is identified by the <b>"ll_2pass_quality"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"8388616"</i></b> string
            /// </summary>
            [Description("Multi-pass optimized for image quality (deprecated)")]
            ll_2pass_quality = 8388616,
            /// <summary>
            /// Multi-pass optimized for constant frame size (deprecated).<br />- in the <b>information field</b> this enum value is identified by the <b>"ll_2pass_size"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"8388624"</i></b> string
            /// </summary>
            [Description("Multi-pass optimized for constant frame size (deprecated)")]
            ll_2pass_size = 8388624,
            /// <summary>
            /// Multi-pass variable bitrate mode (deprecated).<br />- in the <b>information field</b> this enum value is identified by the <b>"vbr_2pass"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"8388640"</i></b> string
            /// </summary>
            [Description("Multi-pass variable bitrate mode (deprecated)")]
            vbr_2pass = 8388640,
            /// <summary>
            /// Constant bitrate low delay high quality mode.<br />- in the <b>information field</b> this enum value is identified by the <b>"cbr_ld_hq"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"8388616"</i></b> string
            /// </summary>
            [Description("Constant bitrate low delay high quality mode")]
            cbr_ld_hq = 8388616,
            /// <summary>
            /// Constant bitrate high quality mode.<br />- in the <b>information field</b> this enum value is identified by the <b>"cbr_hq"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"8388624"</i></b> string
            /// </summary>
            [Description("Constant bitrate high quality mode")]
            cbr_hq = 8388624,
            /// <summary>
            /// Variable bitrate high quality mode.<br />- in the <b>information field</b> this enum value is identified by the <b>"vbr_hq"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"8388640"</i></b> string
            /// </summary>
            [Description("Variable bitrate high quality mode")]
            vbr_hq = 8388640,
        }
        #endregion

        #region tierEnum
        /// <summary>Defines the tierEnum.</summary>
        public enum tierEnum
        {
            /// <summary>
            /// The main value.<br />- in the <b>information field</b> this enum value is identified by the <b>"main"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"main"</i></b> string
            /// </summary>
            [Description("The main value")]
            main = 0,
            /// <summary>
            /// The high value.<br />- in the <b>information field</b> this enum value is identified by the <b>"high"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"high"</i></b> string
            /// </summary>
            [Description("The high value")]
            high = 1,
        }
        #endregion

        #region tuneEnum
        /// <summary>Defines the tuneEnum.</summary>
        public enum tuneEnum
        {
            /// <summary>
            /// High quality.<br />- in the <b>information field</b> this enum value is identified by the <b>"hq"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"hq"</i></b> string
            /// </summary>
            [Description("High quality")]
            hq = 1,
            /// <summary>
            /// Low latency.<br />- in the <b>information field</b> this enum value is identified by the <b>"ll"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"ll"</i></b> string
            /// </summary>
            [Description("Low latency")]
            ll = 2,
            /// <summary>
            /// Ultra low latency.<br />- in the <b>information field</b> this enum value is identified by the <b>"ull"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"ull"</i></b> string
            /// </summary>
            [Description("Ultra low latency")]
            ull = 3,
            /// <summary>
            /// Lossless.<br />- in the <b>information field</b> this enum value is identified by the <b>"lossless"</b> key string<br />- in the <b>ffmpeg field</b> this enum value is identified by the <b><i>"lossless"</i></b> string
            /// </summary>
            [Description("Lossless")]
            lossless = 4,
        }
        #endregion

        #endregion

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding; // AV_OPT_FLAG_VIDEO_PARAM | AV_OPT_FLAG_ENCODING_PARAM

        /// <summary>
        /// Passed to the base as the key. It is the name ffmpeg itself uses for this encoder, so
        /// the string cannot follow a rename of the class.
        /// </summary>
        private const string ConstKey = "hevc_nvenc";

        /// <summary>
        /// This is the long name ffmpeg reports for this encoder, passed unchanged to the base.
        /// </summary>
        private const string ConstDescription = "NVIDIA NVENC hevc encoder";

        /// <summary>
        /// DelayingEncoder means the encoder may hold frames before it emits packets, so the end of
        /// input has to be drained rather than assumed to be complete.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay
                                                     | GeneralCaps.Hardware; // AV_CODEC_CAP_DELAY | AV_CODEC_CAP_HARDWARE

        /// <summary>
        /// No frame or slice threading is declared for this encoder.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// CUDA is the only hardware device type declared here, even though D3d11 also appears
        /// among the pixel formats.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
            {
                HardwareDevice.Cuda
            };

        /// <summary>
        /// Cuda and D3d11 are hardware frame formats; the others are software layouts. The array
        /// goes to the base constructor unchanged and in this order.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
            {
                new PixelFormat(ColorFormats.cuda, Endian.Unspecified),
                new PixelFormat(ColorFormats.d3d11, Endian.Unspecified),
                new PixelFormat(ColorFormats.Unknown, Endian.Unspecified),
                new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
                new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified),
                new PixelFormat(ColorFormats.nv12, Endian.Unspecified),
                new PixelFormat(ColorFormats.p010, Endian.LittleEndian),
                new PixelFormat(ColorFormats.yuv444p16, Endian.LittleEndian),
                new PixelFormat(ColorFormats.rgb0, Endian.Unspecified),
                new PixelFormat(ColorFormats.bgr0, Endian.Unspecified),
                new PixelFormat(ColorFormats.gbrp, Endian.Unspecified),
                new PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian),
                new PixelFormat(ColorFormats.gbrp16, Endian.LittleEndian),
                new PixelFormat(ColorFormats.cuda, Endian.Unspecified),
                new PixelFormat(ColorFormats.d3d11, Endian.Unspecified)
            };

        /// <summary>Initializes a new instance of the <see cref="hevc_nvenc"/> class.</summary>
        public hevc_nvenc()
            : base(
                ConstKey,
                ConstDescription,
                ConstGeneralCaps,
                ConstThreadingCaps,
                ConstHwDevices,
                ConstPixelFormats,
                OptionDefinitions)
        {
        }

        #region optionDefinitions
        /// <summary>
        /// Gets the option definitions of the '<c>hevc_nvenc</c>' encoder.
        /// This is an instance of <see cref="Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection" />.</summary>
        /// <value>The <see cref="Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection" /> of <see cref="Emby.Ffmpeg.Lib.VideoEncoders.hevc_nvenc"/></value>
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection
        {
            new OptionDefBool("extra_sei", "Pass on extra SEI data (e.g. a53 cc) to be included in the bitstream.", false, "true", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("udu_sei", "Pass on user data unregistered SEI if available", false, "false", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("intra-refresh", "Use Periodic Intra Refresh instead of IDR frames", false, "false", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("single-slice-intra-refresh", "Use single slice intra refresh", false, "false", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("constrained-encoding", "Enable constrainedFrame encoding where each slice in the constrained picture is independent of other slices", false, "false", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("no-scenecut", "When lookahead is enabled, set this to 1 to disable adaptive I-frame insertion at scene cuts", false, "false", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("forced-idr", "If forcing keyframes, force them as IDR frames.", false, "false", AvOptionFlags.VideoParam),
            new OptionDefBool("spatial_aq", "Set to 1 to enable Spatial AQ", false, "false", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("temporal_aq", "Set to 1 to enable Temporal AQ", false, "false", AvOptionFlags.VideoParam),
            new OptionDefBool("zerolatency", "Set 1 to indicate zero latency operation (no reordering delay)", false, "false", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("nonref_p", "Set this to 1 to enable automatic insertion of non-reference P-frames", false, "false", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("strict_gop", "Set 1 to minimize GOP-to-GOP rate fluctuations", false, "false", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("aud", "Use access unit delimiters", false, "false", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("bluray-compat", "Bluray compatibility workarounds", false, "false", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("a53cc", "Use A53 Closed Captions (if available)", true, "true", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("s12m_tc", "Use timecode (if available)", true, "true", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefEnum("preset", "Set the encoding preset", 15, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, type: typeof(presetEnum)),
            new OptionDefEnum("tune", "Set the encoding tuning info", 1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, type: typeof(tuneEnum)),
            new OptionDefEnum("profile", "Set the encoding profile", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, type: typeof(profileEnum)),
            new OptionDefEnum("level", "Set the encoding level restriction", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, type: typeof(levelEnum)),
            new OptionDefEnum("tier", "Set the encoding tier", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, type: typeof(tierEnum)),
            new OptionDefEnum("rc", "Override the preset rate-control", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, type: typeof(rcEnum)),
            new OptionDefInt("rc-lookahead", "Number of frames to look ahead for rate-control", 0, AvOptionFlags.VideoParam, 0, 2147483647),
            new OptionDefInt("surfaces", "Number of concurrent surfaces", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 64),
            new OptionDefBool("cbr", "Use cbr encoding mode", null, "false", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefBool("2pass", "Use 2pass encoding mode", null, null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new OptionDefEnum("gpu", "Selects which NVENC capable GPU to use. First GPU is 0, second is 1, and so on.", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, type: typeof(gpuEnum)),
            new OptionDefInt("delay", "Delay frame output by the given amount of frames", 2147483647, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 2147483647),
            new OptionDefInt("aq-strength", "When Spatial AQ is enabled, this field is used to specify AQ strength. AQ strength scale is from 1 (low) - 15 (aggressive)", 8, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 1, 15),
            new OptionDefInt("cq", "Set target quality level (0 to 51, 0 means automatic) for constant quality mode in VBR rate control", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 51),
            new OptionDefInt("init_qpP", "Initial QP value for P frame", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 51),
            new OptionDefInt("init_qpB", "Initial QP value for B frame", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 51),
            new OptionDefInt("init_qpI", "Initial QP value for I frame", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 51),
            new OptionDefInt("qp", "Constant quantization parameter rate control method", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 51),
            new OptionDefInt("qp_cb_offset", "Quantization parameter offset for cb channel", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -12, 12),
            new OptionDefInt("qp_cr_offset", "Quantization parameter offset for cr channel", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -12, 12),
            new OptionDefInt("weighted_pred", "Set 1 to enable weighted prediction", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 1),
            new OptionDefEnum("b_ref_mode", "Use B frames as references", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, type: typeof(b_ref_modeEnum)),
            new OptionDefInt("dpb_size", "Specifies the DPB size used for encoding (0 means automatic)", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 16),
            new OptionDefEnum("multipass", "Set the multipass encoding", 0, AvOptionFlags.VideoParam, type: typeof(multipassEnum)),
            new OptionDefInt("ldkfs", "Low delay key frame scale; Specifies the Scene Change frame size increase allowed in case of single frame VBV and CBR", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 2147483647),
        };
        #region presetEnum
        
        /// <summary>Set the encoding preset</summary>
        [DefaultValue(15)]
        [Description("Set the encoding preset")]
        public presetEnum? preset
        {
            // A null from the store means the option was never set, and it is returned as null.
            // [DefaultValue(15)] is only metadata and never fills the store.
            get
            {
                // 15 is p4, which the enum labels as the medium default. p1 (12) through p7 (18)
                // run from fastest to slowest, and the older names take 0 through 11.
                int? i = this.Options.Int["preset"];
                // The cast accepts any int, so a stored number with no presetEnum member comes
                // back as an unnamed enum value instead of failing.
                return !i.HasValue ? null : (presetEnum?)i;
            }
            // Null stores null. A member is stored as its number, so presetEnum.p7 writes 18 into
            // the Int store, not the ffmpeg string "p7".
            set { this.Options.Int["preset"] = (int?)value; }
        }
        #endregion
        #region tuneEnum
        
        /// <summary>Set the encoding tuning info</summary>
        [DefaultValue(1)]
        [Description("Set the encoding tuning info")]
        public tuneEnum? tune
        {
            // The default 1 is hq. No member has the value 0, so a stored 0 would read back as an
            // unnamed tuneEnum value.
            get
            {
                int? i = this.Options.Int["tune"];
                return !i.HasValue ? null : (tuneEnum?)i;
            }
            // For example, tuneEnum.ull writes 3 and tuneEnum.lossless writes 4.
            set { this.Options.Int["tune"] = (int?)value; }
        }
        #endregion
        #region profileEnum
        
        /// <summary>Set the encoding profile</summary>
        [DefaultValue(0)]
        [Description("Set the encoding profile")]
        public profileEnum? profile
        {
            // The default 0 is main. main10 is 1 and rext is 2, and these are the numbers the
            // store holds.
            get
            {
                int? i = this.Options.Int["profile"];
                return !i.HasValue ? null : (profileEnum?)i;
            }
            set { this.Options.Int["profile"] = (int?)value; }
        }
        #endregion
        #region levelEnum
        
        /// <summary>Set the encoding level restriction</summary>
        [DefaultValue(0)]
        [Description("Set the encoding level restriction")]
        public levelEnum? level
        {
            // Each level number is the level times 30. For example, 4.1 × 30 = 123, 5.2 × 30 = 156
            // and 6.2 × 30 = 186. auto is 0, which is also the default.
            get
            {
                int? i = this.Options.Int["level"];
                // Pairs such as _5 and _5_0 share the number 150, so a read of 150 equals both
                // members. Enum.ToString may return either name.
                return !i.HasValue ? null : (levelEnum?)i;
            }
            // Setting levelEnum._4 or levelEnum._4_0 writes the same 120, so the store cannot
            // record which spelling was chosen.
            set { this.Options.Int["level"] = (int?)value; }
        }
        #endregion
        #region tierEnum
        
        /// <summary>Set the encoding tier</summary>
        [DefaultValue(0)]
        [Description("Set the encoding tier")]
        public tierEnum? tier
        {
            // The default 0 is main and high is 1. The store holds only the number.
            get
            {
                int? i = this.Options.Int["tier"];
                return !i.HasValue ? null : (tierEnum?)i;
            }
            set { this.Options.Int["tier"] = (int?)value; }
        }
        #endregion
        #region rcEnum
        
        /// <summary>Override the preset rate-control</summary>
        [DefaultValue(-1)]
        [Description("Override the preset rate-control")]
        public rcEnum? rc
        {
            // The default -1 matches no rcEnum member, so an untouched option reads back as an
            // unnamed value and a switch over rcEnum falls through to its default branch.
            get
            {
                int? i = this.Options.Int["rc"];
                // ll_2pass_quality and cbr_ld_hq both equal 8388616. The same holds for
                // ll_2pass_size and cbr_hq, and for vbr_2pass and vbr_hq. A read cannot tell the
                // members of a pair apart.
                return !i.HasValue ? null : (rcEnum?)i;
            }
            // constqp, vbr and cbr store 0, 1 and 2. The other members store their large numbers
            // as they stand.
            set { this.Options.Int["rc"] = (int?)value; }
        }
        #endregion
        #region rc_lookaheadOption

        /// <summary>Number of frames to look ahead for rate-control</summary>
        [DefaultValue(0)]
        [Description("Number of frames to look ahead for rate-control")]
        public int? rc_lookahead
        {
            // The store key keeps the hyphen of the option name, which a C# identifier cannot
            // hold. The key string, not the property name, has to match the definition. The range
            // is 0 to 2147483647 frames, with 0 as the default.
            get { return this.Options.Int["rc-lookahead"]; }
            set { this.Options.Int["rc-lookahead"] = value; }
        }
        #endregion
        #region surfacesOption

        /// <summary>Number of concurrent surfaces</summary>
        [DefaultValue(0)]
        [Description("Number of concurrent surfaces")]
        public int? surfaces
        {
            // The range is 0 to 64, and the default is 0.
            get { return this.Options.Int["surfaces"]; }
            set { this.Options.Int["surfaces"] = value; }
        }
        #endregion
        #region cbrOption

        /// <summary>Use cbr encoding mode</summary>
        [DefaultValue(false)]
        [Description("Use cbr encoding mode")]
        public bool? cbr
        {
            get { return this.Options.Bool["cbr"]; }
            set { this.Options.Bool["cbr"] = value; }
        }
        #endregion
        #region _2passOption

        /// <summary>Use 2pass encoding mode</summary>
        [DefaultValue(null)]
        [Description("Use 2pass encoding mode")]
        public bool? _2pass
        {
            get { return this.Options.Bool["2pass"]; }
            set { this.Options.Bool["2pass"] = value; }
        }
        #endregion
        #region gpuEnum
        
        /// <summary>Selects which NVENC capable GPU to use. First GPU is 0, second is 1, and so on.</summary>
        [DefaultValue(-1)]
        [Description("Selects which NVENC capable GPU to use. First GPU is 0, second is 1, and so on.")]
        public gpuEnum? gpu
        {
            // -1 (any) is the default and -2 is list. Device indices 0, 1, 2 and up have no named
            // members.
            get
            {
                int? i = this.Options.Int["gpu"];
                // The cast keeps non-negative indices, so a stored 1, meaning the second GPU,
                // reads back as the unnamed value (gpuEnum)1.
                return !i.HasValue ? null : (gpuEnum?)i;
            }
            // To pick a device by index, cast the number, for example (gpuEnum)0 for the first
            // GPU. Its number is written as is.
            set { this.Options.Int["gpu"] = (int?)value; }
        }
        #endregion
        #region delayOption

        /// <summary>Delay frame output by the given amount of frames</summary>
        [DefaultValue(2147483647)]
        [Description("Delay frame output by the given amount of frames")]
        public int? delay
        {
            get { return this.Options.Int["delay"]; }
            set { this.Options.Int["delay"] = value; }
        }
        #endregion
        #region no_scenecutOption

        /// <summary>When lookahead is enabled, set this to 1 to disable adaptive I-frame insertion at scene cuts</summary>
        [DefaultValue(false)]
        [Description("When lookahead is enabled, set this to 1 to disable adaptive I-frame insertion at scene cuts")]
        public bool? no_scenecut
        {
            // The key is "no-scenecut" with a hyphen. Going by its description, it only matters
            // when rc_lookahead is above 0.
            get { return this.Options.Bool["no-scenecut"]; }
            set { this.Options.Bool["no-scenecut"] = value; }
        }
        #endregion
        #region forced_idrOption

        /// <summary>If forcing keyframes, force them as IDR frames.</summary>
        [DefaultValue(false)]
        [Description("If forcing keyframes, force them as IDR frames.")]
        public bool? forced_idr
        {
            // The key is "forced-idr". Unlike most options, its definition carries only the
            // VideoParam flag, without Encoding.
            get { return this.Options.Bool["forced-idr"]; }
            set { this.Options.Bool["forced-idr"] = value; }
        }
        #endregion
        #region spatial_aqOption

        /// <summary>Set to 1 to enable Spatial AQ</summary>
        [DefaultValue(false)]
        [Description("Set to 1 to enable Spatial AQ")]
        public bool? spatial_aq
        {
            // aq_strength only takes effect once this is true, going by the aq-strength
            // description.
            get { return this.Options.Bool["spatial_aq"]; }
            set { this.Options.Bool["spatial_aq"] = value; }
        }
        #endregion
        #region temporal_aqOption

        /// <summary>Set to 1 to enable Temporal AQ</summary>
        [DefaultValue(false)]
        [Description("Set to 1 to enable Temporal AQ")]
        public bool? temporal_aq
        {
            // Like forced_idr and multipass, its definition carries only VideoParam, without
            // Encoding.
            get { return this.Options.Bool["temporal_aq"]; }
            set { this.Options.Bool["temporal_aq"] = value; }
        }
        #endregion
        #region zerolatencyOption

        /// <summary>Set 1 to indicate zero latency operation (no reordering delay)</summary>
        [DefaultValue(false)]
        [Description("Set 1 to indicate zero latency operation (no reordering delay)")]
        public bool? zerolatency
        {
            // A null here means unset, which is not the same as an explicit false; the store keeps
            // the difference.
            get { return this.Options.Bool["zerolatency"]; }
            set { this.Options.Bool["zerolatency"] = value; }
        }
        #endregion
        #region nonref_pOption

        /// <summary>Set this to 1 to enable automatic insertion of non-reference P-frames</summary>
        [DefaultValue(false)]
        [Description("Set this to 1 to enable automatic insertion of non-reference P-frames")]
        public bool? nonref_p
        {
            // Stored as a bool. The option descriptions still speak of "1", the ffmpeg form.
            get { return this.Options.Bool["nonref_p"]; }
            set { this.Options.Bool["nonref_p"] = value; }
        }
        #endregion
        #region strict_gopOption

        /// <summary>Set 1 to minimize GOP-to-GOP rate fluctuations</summary>
        [DefaultValue(false)]
        [Description("Set 1 to minimize GOP-to-GOP rate fluctuations")]
        public bool? strict_gop
        {
            // Stored under "strict_gop" with an underscore, which matches the property name.
            get { return this.Options.Bool["strict_gop"]; }
            set { this.Options.Bool["strict_gop"] = value; }
        }
        #endregion
        #region aq_strengthOption

        /// <summary>When Spatial AQ is enabled, this field is used to specify AQ strength. AQ strength scale is from 1 (low) - 15 (aggressive)</summary>
        [DefaultValue(8)]
        [Description("When Spatial AQ is enabled, this field is used to specify AQ strength. AQ strength scale is from 1 (low) - 15 (aggressive)")]
        public int? aq_strength
        {
            // The range is 1 (low) to 15 (aggressive), with 8 as the default. It has no 0, so
            // turning AQ off is left to spatial_aq.
            get { return this.Options.Int["aq-strength"]; }
            set { this.Options.Int["aq-strength"] = value; }
        }
        #endregion
        #region cqOption

        /// <summary>Set target quality level (0 to 51, 0 means automatic) for constant quality mode in VBR rate control</summary>
        [DefaultValue(0)]
        [Description("Set target quality level (0 to 51, 0 means automatic) for constant quality mode in VBR rate control")]
        public float? cq
        {
            get { return this.Options.Float["cq"]; }
            set { this.Options.Float["cq"] = value; }
        }
        #endregion
        #region audOption

        /// <summary>Use access unit delimiters</summary>
        [DefaultValue(false)]
        [Description("Use access unit delimiters")]
        public bool? aud
        {
            // Stored under "aud", the same as the property name.
            get { return this.Options.Bool["aud"]; }
            set { this.Options.Bool["aud"] = value; }
        }
        #endregion
        #region bluray_compatOption

        /// <summary>Bluray compatibility workarounds</summary>
        [DefaultValue(false)]
        [Description("Bluray compatibility workarounds")]
        public bool? bluray_compat
        {
            // The key is "bluray-compat", with a hyphen where the property has an underscore.
            get { return this.Options.Bool["bluray-compat"]; }
            set { this.Options.Bool["bluray-compat"] = value; }
        }
        #endregion
        #region init_qpPOption

        /// <summary>Initial QP value for P frame</summary>
        [DefaultValue(-1)]
        [Description("Initial QP value for P frame")]
        public int? init_qpP
        {
            // The range is -1 to 51, and -1 is the default. It is the only value below the 0..51
            // QP range.
            get { return this.Options.Int["init_qpP"]; }
            set { this.Options.Int["init_qpP"] = value; }
        }
        #endregion
        #region init_qpBOption

        /// <summary>Initial QP value for B frame</summary>
        [DefaultValue(-1)]
        [Description("Initial QP value for B frame")]
        public int? init_qpB
        {
            // The range is -1 to 51, the same as init_qpP, with -1 as the default.
            get { return this.Options.Int["init_qpB"]; }
            set { this.Options.Int["init_qpB"] = value; }
        }
        #endregion
        #region init_qpIOption

        /// <summary>Initial QP value for I frame</summary>
        [DefaultValue(-1)]
        [Description("Initial QP value for I frame")]
        public int? init_qpI
        {
            // The range is -1 to 51, the same as init_qpP, with -1 as the default.
            get { return this.Options.Int["init_qpI"]; }
            set { this.Options.Int["init_qpI"] = value; }
        }
        #endregion
        #region qpOption

        /// <summary>Constant quantization parameter rate control method</summary>
        [DefaultValue(-1)]
        [Description("Constant quantization parameter rate control method")]
        public int? qp
        {
            // The range is -1 to 51, with -1 as the default.
            get { return this.Options.Int["qp"]; }
            set { this.Options.Int["qp"] = value; }
        }
        #endregion
        #region qp_cb_offsetOption

        /// <summary>Quantization parameter offset for cb channel</summary>
        [DefaultValue(0)]
        [Description("Quantization parameter offset for cb channel")]
        public int? qp_cb_offset
        {
            // The range is -12 to 12, which is the chroma QP offset range HEVC allows. The default
            // of 0 leaves Cb at the luma QP.
            get { return this.Options.Int["qp_cb_offset"]; }
            set { this.Options.Int["qp_cb_offset"] = value; }
        }
        #endregion
        #region qp_cr_offsetOption

        /// <summary>Quantization parameter offset for cr channel</summary>
        [DefaultValue(0)]
        [Description("Quantization parameter offset for cr channel")]
        public int? qp_cr_offset
        {
            // The range is -12 to 12, the same as the Cb offset, with 0 as the default.
            get { return this.Options.Int["qp_cr_offset"]; }
            set { this.Options.Int["qp_cr_offset"] = value; }
        }
        #endregion
        #region weighted_predOption

        /// <summary>Set 1 to enable weighted prediction</summary>
        [DefaultValue(0)]
        [Description("Set 1 to enable weighted prediction")]
        public int? weighted_pred
        {
            // This is an int limited to 0..1 rather than a bool. Values outside that range are not
            // members of the definition.
            get { return this.Options.Int["weighted_pred"]; }
            set { this.Options.Int["weighted_pred"] = value; }
        }
        #endregion
        #region b_ref_modeEnum
        /// <summary>Use B frames as references.</summary>
        [DefaultValue(0)]
        [Description("Use B frames as references")]
        public b_ref_modeEnum? b_ref_mode
        {
            // disabled is 0 and is the default. For example, with middle and 4 B frames, 4 / 2 = 2
            // of them are used for reference.
            get
            {
                int? i = this.Options.Int["b_ref_mode"];
                // Any number other than 0, 1 or 2 comes back as an unnamed b_ref_modeEnum value.
                return !i.HasValue ? null : (b_ref_modeEnum?)i;
            }
            set { this.Options.Int["b_ref_mode"] = (int?)value; }
        }
        #endregion
        #region a53ccOption

        /// <summary>Use A53 Closed Captions (if available)</summary>
        [DefaultValue(true)]
        [Description("Use A53 Closed Captions (if available)")]
        public bool? a53cc
        {
            // This is one of the options whose definition default is true. A null read still means
            // unset, not true.
            get { return this.Options.Bool["a53cc"]; }
            set { this.Options.Bool["a53cc"] = value; }
        }
        #endregion
        #region s12m_tcOption

        /// <summary>Use timecode (if available)</summary>
        [DefaultValue(true)]
        [Description("Use timecode (if available)")]
        public bool? s12m_tc
        {
            // The definition default is true, the same as a53cc.
            get { return this.Options.Bool["s12m_tc"]; }
            set { this.Options.Bool["s12m_tc"] = value; }
        }
        #endregion
        #region dpb_sizeOption

        /// <summary>Specifies the DPB size used for encoding (0 means automatic)</summary>
        [DefaultValue(0)]
        [Description("Specifies the DPB size used for encoding (0 means automatic)")]
        public int? dpb_size
        {
            // The range is 0 to 16, and 0 means automatic.
            get { return this.Options.Int["dpb_size"]; }
            set { this.Options.Int["dpb_size"] = value; }
        }
        #endregion
        #region multipassEnum
        
        /// <summary>Set the multipass encoding</summary>
        [DefaultValue(0)]
        [Description("Set the multipass encoding")]
        public multipassEnum? multipass
        {
            // disabled is 0, the default. qres (1) and fullres (2) both select two-pass encoding
            // and differ only in the resolution of the first pass.
            get
            {
                int? i = this.Options.Int["multipass"];
                return !i.HasValue ? null : (multipassEnum?)i;
            }
            // The definition carries only VideoParam, without Encoding.
            set { this.Options.Int["multipass"] = (int?)value; }
        }
        #endregion
        #region ldkfsOption

        /// <summary>Low delay key frame scale; Specifies the Scene Change frame size increase allowed in case of single frame VBV and CBR</summary>
        [DefaultValue(0)]
        [Description("Low delay key frame scale; Specifies the Scene Change frame size increase allowed in case of single frame VBV and CBR")]
        public int? ldkfs
        {
            // The range is 0 to 2147483647, with 0 as the default. Its description ties it to
            // single-frame VBV and CBR.
            get { return this.Options.Int["ldkfs"]; }
            set { this.Options.Int["ldkfs"] = value; }
        }
        #endregion
        #region extra_seiOption

        /// <summary>Pass on extra SEI data (e.g. a53 cc) to be included in the bitstream</summary>
        [DefaultValue(true)]
        [Description("Pass on extra SEI data (e.g. a53 cc) to be included in the bitstream")]
        public bool? extra_sei
        {
            get { return this.Options.Bool["extra_sei"]; }
            set { this.Options.Bool["extra_sei"] = value; }
        }
        #endregion
        #region udu_seiOption

        /// <summary>Pass on user data unregistered SEI if available</summary>
        [DefaultValue(false)]
        [Description("Pass on user data unregistered SEI if available")]
        public bool? udu_sei
        {
            // Stored under "udu_sei", the same as the property name.
            get { return this.Options.Bool["udu_sei"]; }
            set { this.Options.Bool["udu_sei"] = value; }
        }
        #endregion
        #region intra_refreshOption

        /// <summary>Use Periodic Intra Refresh instead of IDR frames</summary>
        [DefaultValue(false)]
        [Description("Use Periodic Intra Refresh instead of IDR frames")]
        public bool? intra_refresh
        {
            // The key is "intra-refresh", with a hyphen.
            get { return this.Options.Bool["intra-refresh"]; }
            set { this.Options.Bool["intra-refresh"] = value; }
        }
        #endregion
        #region single_slice_intra_refreshOption

        /// <summary>Use single slice intra refresh</summary>
        [DefaultValue(false)]
        [Description("Use single slice intra refresh")]
        public bool? single_slice_intra_refresh
        {
            // The key is "single-slice-intra-refresh", with hyphens throughout.
            get { return this.Options.Bool["single-slice-intra-refresh"]; }
            set { this.Options.Bool["single-slice-intra-refresh"] = value; }
        }
        #endregion
        #region constrained_encodingOption

        /// <summary>Enable constrainedFrame encoding where each slice in the constrained picture is independent of other slices</summary>
        [DefaultValue(false)]
        [Description("Enable constrainedFrame encoding where each slice in the constrained picture is independent of other slices")]
        public bool? constrained_encoding
        {
            // The key is "constrained-encoding", with a hyphen.
            get { return this.Options.Bool["constrained-encoding"]; }
            set { this.Options.Bool["constrained-encoding"] = value; }
        }
        #endregion
        #endregion
    }
}
