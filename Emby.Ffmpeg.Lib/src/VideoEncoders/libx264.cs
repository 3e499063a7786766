using System.Collections.Generic;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// libx264 encoder with definitions
    /// </summary>
    [Serializable]
    // ReSharper disable once InconsistentNaming
    public sealed class libx264 : VideoEncoderBase
    {
        /// <summary>
        /// Every option definition and enum value in this class uses this one flag set.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private static readonly OptionDefCollection ConstMembers;
        /// <summary>
        /// This is the encoder key passed to the base class. The lowercase class name matches it.
        /// </summary>
        private const string ConstKey = @"libx264";
        private const string ConstDescription = @"libx264 H.264 / AVC / MPEG-4 AVC / MPEG-4 part 10";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Truncated | GeneralCaps.ChannelConf;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// This array is empty rather than null, so the base class receives a device list with no
        /// entries.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = {};
        /// <summary>
        /// These are handed to the base constructor in this order. Each entry pairs a color format
        /// with a byte order.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = {
            new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuvj420p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuvj422p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuvj444p, Endian.Unspecified),
            new PixelFormat(ColorFormats.nv12, Endian.Unspecified),
            new PixelFormat(ColorFormats.nv16, Endian.Unspecified),
            new PixelFormat(ColorFormats.nv21, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv420p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.nv20, Endian.LittleEndian),
            new PixelFormat(ColorFormats.gray, Endian.Unspecified),
            new PixelFormat(ColorFormats.gray10, Endian.LittleEndian)
        };

        /// <summary>
        /// Initializes static members of the <see cref="libx264"/> class.
        /// </summary>
        static libx264()
        {
            // The typed properties below read and write the option store by these same name
            // strings. A name changed here must be changed in the matching property as well, or
            // the two will refer to different entries.
            var members = new OptionDefCollection();
            members.Add(new OptionDefString("preset", "Set the encoding preset (cf. x264 --fullhelp)", null, ConstFlags1));
            members.Add(new OptionDefString("tune", "Tune the encoding params (cf. x264 --fullhelp)", null, ConstFlags1));
            members.Add(new OptionDefString("profile", "Set profile restrictions (cf. x264 --fullhelp)", null, ConstFlags1));
            // This default is true, shown as "True". forced-idr and udu_sei instead default to
            // false, shown as "False".
            members.Add(new OptionDefBool("fastfirstpass", "Use fast settings when encoding first pass", true, "True", ConstFlags1));
            members.Add(new OptionDefString("level", "Specify level (as defined by Annex A)", null, ConstFlags1));
            members.Add(new OptionDefString("passlogfile", "Filename for 2 pass stats", null, ConstFlags1));
            members.Add(new OptionDefString("wpredp", "Weighted prediction for P-frames", null, ConstFlags1));
            members.Add(new OptionDefBool("a53cc", "Use A53 Closed Captions (if available)", true, "True", ConstFlags1));
            members.Add(new OptionDefString("x264opts", "x264 options", null, ConstFlags1));
            // The default and minimum are both -1, so nothing below the default is accepted.
            // crf_max, qp, aq-strength, rc-lookahead, cplxblur and slice-max-size follow the same
            // pattern.
            members.Add(new OptionDefFloat("crf", "Select the quality for constant quality mode", -1f, ConstFlags1, -1f, float.MaxValue));
            members.Add(new OptionDefFloat("crf_max", "In CRF mode, prevents VBV from lowering quality beyond this point.", -1f, ConstFlags1, -1f, float.MaxValue));
            members.Add(new OptionDefInt("qp", "Constant quantization parameter rate control method", -1, ConstFlags1, -1, int.MaxValue));

            var aqModeValues = new EnumValueCollection();
            aqModeValues.Add(0, "none", null, ConstFlags1);
            aqModeValues.Add(1, "variance", "Variance AQ (complexity mask)", ConstFlags1);
            aqModeValues.Add(2, "autovariance", "Auto-variance AQ", ConstFlags1);
            aqModeValues.Add(3, "autovariance-biased", "Auto-variance AQ with bias to dark scenes", ConstFlags1);
            // The range runs from -1 up to int.MaxValue, while the named values cover only 0 to 3.
            // The aq_mode property maps these purely by number.
            members.Add(new OptionDefEnum("aq-mode", "AQ method", -1, ConstFlags1, -1, int.MaxValue, null, aqModeValues));

            members.Add(new OptionDefFloat("aq-strength", "AQ strength. Reduces blocking and blurring in flat and textured areas.", -1f, ConstFlags1, -1f, float.MaxValue));
            // A null default shown as "auto" leaves the option unset rather than forcing it on or
            // off. The other booleans declared with null and "auto" work the same way.
            members.Add(new OptionDefBool("psy", "Use psychovisual optimizations.", null, "auto", ConstFlags1));
            members.Add(new OptionDefString("psy-rd", "Strength of psychovisual optimization, in <psy-rd>:<psy-trellis> format.", null, ConstFlags1));
            members.Add(new OptionDefInt("rc-lookahead", "Number of frames to look ahead for frametype and ratecontrol", -1, ConstFlags1, -1, int.MaxValue));
            members.Add(new OptionDefBool("weightb", "Weighted prediction for B-frames.", null, "auto", ConstFlags1));

            var weightpValues = new EnumValueCollection();
            weightpValues.Add(0, "none", null, ConstFlags1);
            weightpValues.Add(1, "simple", null, ConstFlags1);
            weightpValues.Add(2, "smart", null, ConstFlags1);
            members.Add(new OptionDefEnum("weightp", "Weighted prediction analysis method.", -1, ConstFlags1, -1, int.MaxValue, null, weightpValues));

            members.Add(new OptionDefBool("ssim", "Calculate and print SSIM stats.", null, "auto", ConstFlags1));
            members.Add(new OptionDefBool("intra-refresh", "Use Periodic Intra Refresh instead of IDR frames.", null, "auto", ConstFlags1));
            members.Add(new OptionDefBool("bluray-compat", "Bluray compatibility workarounds.", null, "auto", ConstFlags1));
            // The default and the minimum are both int.MinValue. This places the default at the
            // very bottom of the full int range.
            members.Add(new OptionDefInt("b-bias", "Influences how often B-frames are used", int.MinValue, ConstFlags1, int.MinValue, int.MaxValue));

            var bPyramidValues = new EnumValueCollection();
            bPyramidValues.Add(0, "none", null, ConstFlags1);
            bPyramidValues.Add(1, "strict", "Strictly hierarchical pyramid", ConstFlags1);
            bPyramidValues.Add(2, "normal", "Non-strict (not Blu-ray compatible)", ConstFlags1);
            members.Add(new OptionDefEnum("b-pyramid", "Keep some B-frames as references.", -1, ConstFlags1, -1, int.MaxValue, null, bPyramidValues));

            members.Add(new OptionDefBool("mixed-refs", "One reference per partition, as opposed to one reference per macroblock", null, "auto", ConstFlags1));
            members.Add(new OptionDefBool("8x8dct", "High profile 8x8 transform.", null, "auto", ConstFlags1));
            members.Add(new OptionDefBool("fast-pskip", "", null, "auto", ConstFlags1));
            members.Add(new OptionDefBool("aud", "Use access unit delimiters.", null, "auto", ConstFlags1));
            members.Add(new OptionDefBool("mbtree", "Use macroblock tree ratecontrol.", null, "auto", ConstFlags1));
            members.Add(new OptionDefString("deblock", "Loop filter parameters, in <alpha:beta> form.", null, ConstFlags1));
            members.Add(new OptionDefFloat("cplxblur", "Reduce fluctuations in QP (before curve compression)", -1f, ConstFlags1, -1f, float.MaxValue));
            members.Add(new OptionDefString("partitions", "A comma-separated list of partitions to consider. Possible values: p8x8, p4x4, b8x8, i8x8, i4x4, none, all", null, ConstFlags1));

            var directPredValues = new EnumValueCollection();
            directPredValues.Add(0, "none", null, ConstFlags1);
            directPredValues.Add(1, "spatial", null, ConstFlags1);
            directPredValues.Add(2, "temporal", null, ConstFlags1);
            directPredValues.Add(3, "auto", null, ConstFlags1);
            members.Add(new OptionDefEnum("direct-pred", "Direct MV prediction mode", -1, ConstFlags1, -1, int.MaxValue, null, directPredValues));

            members.Add(new OptionDefInt("slice-max-size", "Limit the size of each slice in bytes", -1, ConstFlags1, -1, int.MaxValue));
            // This shares its description with "passlogfile" but is a separate key with its own
            // store entry.
            members.Add(new OptionDefString("stats", "Filename for 2 pass stats", null, ConstFlags1));

            var nalHrdValues = new EnumValueCollection();
            nalHrdValues.Add(0, "none", null, ConstFlags1);
            nalHrdValues.Add(1, "vbr", null, ConstFlags1);
            nalHrdValues.Add(2, "cbr", null, ConstFlags1);
            members.Add(new OptionDefEnum("nal-hrd", "Signal HRD information (requires vbv-bufsize; cbr not allowed in .mp4)", -1, ConstFlags1, -1, int.MaxValue, null, nalHrdValues));

            // Any integer from -1 to 480 fits this range. The default of -1 is not one of the
            // listed classes.
            members.Add(new OptionDefInt("avcintra-class", "AVC-Intra class 50/100/200/300/480", -1, ConstFlags1, -1, 480));

            var meMethodValues = new EnumValueCollection();
            meMethodValues.Add(0, "dia", null, ConstFlags1);
            meMethodValues.Add(1, "hex", null, ConstFlags1);
            meMethodValues.Add(2, "umh", null, ConstFlags1);
            meMethodValues.Add(3, "esa", null, ConstFlags1);
            meMethodValues.Add(4, "tesa", null, ConstFlags1);
            // The upper bound of 4 matches the highest listed value, "tesa". The lower bound of -1
            // admits the default, which has no name.
            members.Add(new OptionDefEnum("me_method", "Set motion estimation method", -1, ConstFlags1, -1, 4, null, meMethodValues));

            var motionEstValues = new EnumValueCollection();
            motionEstValues.Add(0, "dia", null, ConstFlags1);
            motionEstValues.Add(1, "hex", null, ConstFlags1);
            motionEstValues.Add(2, "umh", null, ConstFlags1);
            motionEstValues.Add(3, "esa", null, ConstFlags1);
            motionEstValues.Add(4, "tesa", null, ConstFlags1);
            // This defines the same five values as "me_method" but under its own key. The
            // me_method and motion_est properties each have their own store entry, so setting one
            // leaves the other unchanged.
            members.Add(new OptionDefEnum("motion-est", "Set motion estimation method", -1, ConstFlags1, -1, 4, null, motionEstValues));

            members.Add(new OptionDefBool("forced-idr", "If forcing keyframes, force them as IDR frames.", false, "False", ConstFlags1));

            var coderValues = new EnumValueCollection();
            coderValues.Add(-1, "default", null, ConstFlags1);
            coderValues.Add(0, "cavlc", null, ConstFlags1);
            coderValues.Add(1, "cabac", null, ConstFlags1);
            coderValues.Add(0, "vlc", null, ConstFlags1);
            coderValues.Add(1, "ac", null, ConstFlags1);
            // The coder range of -1 to 1 covers "default" plus both name pairs. The
            // EnumValueCollection holds two names for 0 and two for 1, the same pairing coderEnum
            // uses.
            members.Add(new OptionDefEnum("coder", "Coder type", -1, ConstFlags1, -1, 1, null, coderValues));

            // The range -1 to 2 makes 2 the largest value this definition accepts.
            members.Add(new OptionDefInt("b_strategy", "Strategy to choose between I/P/B-frames", -1, ConstFlags1, -1, 2));
            // The default of 0 lies inside the full int range, so both negative and positive
            // offsets are accepted.
            members.Add(new OptionDefInt("chromaoffset", "QP difference between chroma and luma", 0, ConstFlags1, int.MinValue, int.MaxValue));
            // Unlike the options floored at -1, sc_threshold and noise_reduction default to -1 but
            // accept any int. Values below -1 therefore pass the range check.
            members.Add(new OptionDefInt("sc_threshold", "Scene change threshold", -1, ConstFlags1, int.MinValue, int.MaxValue));
            members.Add(new OptionDefInt("noise_reduction", "Noise reduction", -1, ConstFlags1, int.MinValue, int.MaxValue));
            members.Add(new OptionDefBool("udu_sei", "Use user data unregistered SEI if available", false, "False", ConstFlags1));
            members.Add(new OptionDefString("x264-params", "Override the x264 configuration using a :-separated list of key=value parameters", null, ConstFlags1));

            // ConstMembers is assigned only after every definition has been added. The runtime
            // finishes this static constructor before the first instance constructor runs, so the
            // base constructor always receives the complete collection and never null.
            ConstMembers = members;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="libx264"/> class. 
        /// </summary>
        public libx264()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions. 
        /// </summary>
        public static OptionDefCollection OptionDefinitions
        {
            get
            {
                // This returns the one shared collection itself, not a copy. Every instance passes
                // it to its base class, so any change made through it affects all libx264 encoders
                // at once.
                return ConstMembers;
            }
        }

        /// <summary>
        /// Gets or sets Set the encoding preset (cf. x264 --fullhelp). 
        /// </summary>
        [Description("Set the encoding preset (cf. x264 --fullhelp)")]
        [DefaultValue(null)]
        public string preset
        {
            get
            {
                return Options.String["preset"];
            }

            set
            {
                Options.String["preset"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Tune the encoding params (cf. x264 --fullhelp). 
        /// </summary>
        [Description("Tune the encoding params (cf. x264 --fullhelp)")]
        public string tune
        {
            get
            {
                return Options.String["tune"];
            }

            set
            {
                Options.String["tune"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Set profile restrictions (cf. x264 --fullhelp). 
        /// </summary>
        [Description("Set profile restrictions (cf. x264 --fullhelp)")]
        public string profile
        {
            get
            {
                return Options.String["profile"];
            }

            set
            {
                Options.String["profile"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Use fast settings when encoding first pass. Default: <c>True</c>. 
        /// </summary>
        [Description("Use fast settings when encoding first pass")]
        [DefaultValue(true)]
        public bool? fastfirstpass
        {
            get
            {
                // The property is bool?, so null is a third state beside true and false, even
                // though the definition's default is true.
                return Options.Bool["fastfirstpass"];
            }

            set
            {
                Options.Bool["fastfirstpass"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Specify level (as defined by Annex A). 
        /// </summary>
        [Description("Specify level (as defined by Annex A)")]
        public string level
        {
            get
            {
                return Options.String["level"];
            }

            set
            {
                Options.String["level"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Filename for 2 pass stats. 
        /// </summary>
        [Description("Filename for 2 pass stats")]
        public string passlogfile
        {
            get
            {
                return Options.String["passlogfile"];
            }

            set
            {
                Options.String["passlogfile"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Weighted prediction for P-frames. 
        /// </summary>
        [Description("Weighted prediction for P-frames")]
        public string wpredp
        {
            get
            {
                return Options.String["wpredp"];
            }

            set
            {
                Options.String["wpredp"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Use A53 Closed Captions (if available). Default: <c>True</c>. 
        /// </summary>
        [Description("Use A53 Closed Captions (if available)")]
        [DefaultValue(true)]
        public bool? a53cc
        {
            get
            {
                return Options.Bool["a53cc"];
            }

            set
            {
                Options.Bool["a53cc"] = value;
            }
        }

        /// <summary>
        /// Gets or sets X264 options. 
        /// </summary>
        [Description("X264 options")]
        public string x264opts
        {
            get
            {
                // This is a separate key from "x264-params". Setting one does not clear or change
                // the other.
                return Options.String["x264opts"];
            }

            set
            {
                Options.String["x264opts"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Select the quality for constant quality mode. Default: <c>-1</c>. 
        /// </summary>
        [Description("Select the quality for constant quality mode")]
        [DefaultValue(-1)]
        public float? crf
        {
            get
            {
                // A stored -1 is the declared default and the minimum of the range, so it reads
                // back as -1 and is not turned into null here.
                return Options.Float["crf"];
            }

            set
            {
                Options.Float["crf"] = value;
            }
        }

        /// <summary>
        /// Gets or sets In CRF mode, prevents VBV from lowering quality beyond this point.. Default: <c>-1</c>. 
        /// </summary>
        [Description("In CRF mode, prevents VBV from lowering quality beyond this point.")]
        [DefaultValue(-1)]
        public float? crf_max
        {
            get
            {
                return Options.Float["crf_max"];
            }

            set
            {
                Options.Float["crf_max"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Constant quantization parameter rate control method. Default: <c>-1</c>. 
        /// </summary>
        [Description("Constant quantization parameter rate control method")]
        [DefaultValue(-1)]
        public int? qp
        {
            get
            {
                return Options.Int["qp"];
            }

            set
            {
                Options.Int["qp"] = value;
            }
        }

        /// <summary>
        /// Gets or sets AQ method. Default: <c>-1</c>. 
        /// </summary>
        [Description("AQ method")]
        [DefaultValue(-1)]
        public aq_modeEnum? aq_mode
        {
            get
            {
                var conv = Options.Int["aq-mode"];
                // A null from the store stays null. Any other integer is cast to aq_modeEnum
                // without checking that a member has that value, so a stored -1, the declared
                // default, comes back as an unnamed value.
                return conv == null ? (aq_modeEnum?)null : (aq_modeEnum?)(conv);
            }

            set
            {
                // A null value writes null to the store. Otherwise the enum's numeric value is
                // stored, so aq_modeEnum's numbers must stay equal to the values registered for
                // "aq-mode" in the static constructor.
                Options.Int["aq-mode"] = value == null ? (int?)null : (int?)value.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Gets or sets AQ strength. Reduces blocking and blurring in flat and textured areas.. Default: <c>-1</c>. 
        /// </summary>
        [Description("AQ strength. Reduces blocking and blurring in flat and textured areas.")]
        [DefaultValue(-1)]
        public float? aq_strength
        {
            get
            {
                // Property names replace hyphens with underscores, but the store key must keep the
                // hyphen to match the "aq-strength" definition.
                return Options.Float["aq-strength"];
            }

            set
            {
                // Null is written through unchanged, so the store can hold "not set" apart from
                // any number.
                Options.Float["aq-strength"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Use psychovisual optimizations.. 
        /// </summary>
        [Description("Use psychovisual optimizations.")]
        [DefaultValue(null)]
        public bool? psy
        {
            get
            {
                // DefaultValue(null) matches the definition, whose default is null and is labelled
                // "auto".
                return Options.Bool["psy"];
            }

            set
            {
                Options.Bool["psy"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Strength of psychovisual optimization, in &lt;psy-rd&gt;:&lt;psy-trellis&gt; format.. 
        /// </summary>
        [Description("Strength of psychovisual optimization, in <psy-rd>:<psy-trellis> format.")]
        public string psy_rd
        {
            get
            {
                return Options.String["psy-rd"];
            }

            set
            {
                Options.String["psy-rd"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Number of frames to look ahead for frametype and ratecontrol. Default: <c>-1</c>. 
        /// </summary>
        [Description("Number of frames to look ahead for frametype and ratecontrol")]
        [DefaultValue(-1)]
        public int? rc_lookahead
        {
            get
            {
                return Options.Int["rc-lookahead"];
            }

            set
            {
                Options.Int["rc-lookahead"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Weighted prediction for B-frames.. Default: <c>auto</c>. 
        /// </summary>
        [Description("Weighted prediction for B-frames.")]
        [DefaultValue(null)]
        public bool? weightb
        {
            get
            {
                return Options.Bool["weightb"];
            }

            set
            {
                Options.Bool["weightb"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Weighted prediction analysis method.. Default: <c>-1</c>. 
        /// </summary>
        [Description("Weighted prediction analysis method.")]
        [DefaultValue(-1)]
        public weightpEnum? weightp
        {
            get
            {
                var conv = Options.Int["weightp"];
                // A null from the store stays null. Otherwise the integer is cast directly, so a
                // stored -1 has no weightpEnum name.
                return conv == null ? (weightpEnum?)null : (weightpEnum?)(conv);
            }

            set
            {
                // The stored number is the enum's value, which must stay equal to the weightp
                // values registered in the static constructor.
                Options.Int["weightp"] = value == null ? (int?)null : (int?)value.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Gets or sets Calculate and print SSIM stats.. Default: <c>auto</c>. 
        /// </summary>
        [Description("Calculate and print SSIM stats.")]
        [DefaultValue(null)]
        public bool? ssim
        {
            get
            {
                return Options.Bool["ssim"];
            }

            set
            {
                Options.Bool["ssim"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Use Periodic Intra Refresh instead of IDR frames.. Default: <c>auto</c>. 
        /// </summary>
        [Description("Use Periodic Intra Refresh instead of IDR frames.")]
        [DefaultValue(null)]
        public bool? intra_refresh
        {
            get
            {
                return Options.Bool["intra-refresh"];
            }

            set
            {
                Options.Bool["intra-refresh"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Bluray compatibility workarounds.. Default: <c>auto</c>. 
        /// </summary>
        [Description("Bluray compatibility workarounds.")]
        [DefaultValue(null)]
        public bool? bluray_compat
        {
            get
            {
                return Options.Bool["bluray-compat"];
            }

            set
            {
                Options.Bool["bluray-compat"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Influences how often B-frames are used. Default: <c>-2147483648</c>. 
        /// </summary>
        [Description("Influences how often B-frames are used")]
        [DefaultValue(int.MinValue)]
        public int? b_bias
        {
            get
            {
                // b_bias defaults to int.MinValue, so a caller checking for "no value" has to test
                // both null and that sentinel.
                return Options.Int["b-bias"];
            }

            set
            {
                Options.Int["b-bias"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Keep some B-frames as references.. Default: <c>-1</c>. 
        /// </summary>
        [Description("Keep some B-frames as references.")]
        [DefaultValue(-1)]
        public b_pyramidEnum? b_pyramid
        {
            get
            {
                var conv = Options.Int["b-pyramid"];
                // A stored -1, the declared default, reads back as an unnamed b_pyramidEnum value.
                // Only 0 to 2 are named.
                return conv == null ? (b_pyramidEnum?)null : (b_pyramidEnum?)(conv);
            }

            set
            {
                // b_pyramidEnum's numbers must stay in step with the "b-pyramid" values registered
                // in the static constructor.
                Options.Int["b-pyramid"] = value == null ? (int?)null : (int?)value.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Gets or sets One reference per partition, as opposed to one reference per macroblock. Default: <c>auto</c>. 
        /// </summary>
        [Description("One reference per partition, as opposed to one reference per macroblock")]
        [DefaultValue(null)]
        public bool? mixed_refs
        {
            get
            {
                return Options.Bool["mixed-refs"];
            }

            set
            {
                Options.Bool["mixed-refs"] = value;
            }
        }

        /// <summary>
        /// Gets or sets High profile 8x8 transform.. Default: <c>auto</c>. 
        /// </summary>
        [Description("High profile 8x8 transform.")]
        [DefaultValue(null)]
        public bool? _8x8dct
        {
            get
            {
                // The key "8x8dct" begins with a digit and so cannot be an identifier. The
                // property is named _8x8dct, while the store key keeps the original spelling.
                return Options.Bool["8x8dct"];
            }

            set
            {
                Options.Bool["8x8dct"] = value;
            }
        }

        /// <summary>
        /// Gets or sets The fast-pskip. Default: <c>auto</c>. 
        /// </summary>
        [Description("The fast-pskip")]
        [DefaultValue(null)]
        public bool? fast_pskip
        {
            get
            {
                return Options.Bool["fast-pskip"];
            }

            set
            {
                Options.Bool["fast-pskip"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Use access unit delimiters.. Default: <c>auto</c>. 
        /// </summary>
        [Description("Use access unit delimiters.")]
        [DefaultValue(null)]
        public bool? aud
        {
            get
            {
                return Options.Bool["aud"];
            }

            set
            {
                Options.Bool["aud"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Use macroblock tree ratecontrol.. Default: <c>auto</c>. 
        /// </summary>
        [Description("Use macroblock tree ratecontrol.")]
        [DefaultValue(null)]
        public bool? mbtree
        {
            get
            {
                return Options.Bool["mbtree"];
            }

            set
            {
                Options.Bool["mbtree"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Loop filter parameters, in &lt;alpha:beta&gt; form.. 
        /// </summary>
        [Description("Loop filter parameters, in <alpha:beta> form.")]
        public string deblock
        {
            get
            {
                return Options.String["deblock"];
            }

            set
            {
                Options.String["deblock"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Reduce fluctuations in QP (before curve compression). Default: <c>-1</c>. 
        /// </summary>
        [Description("Reduce fluctuations in QP (before curve compression)")]
        [DefaultValue(-1)]
        public float? cplxblur
        {
            get
            {
                return Options.Float["cplxblur"];
            }

            set
            {
                Options.Float["cplxblur"] = value;
            }
        }

        /// <summary>
        /// Gets or sets A comma-separated list of partitions to consider. Possible values: p8x8, p4x4, b8x8, i8x8, i4x4, none, all. 
        /// </summary>
        [Description("A comma-separated list of partitions to consider. Possible values: p8x8, p4x4, b8x8, i8x8, i4x4, none, all")]
        public string partitions
        {
            get
            {
                return Options.String["partitions"];
            }

            set
            {
                Options.String["partitions"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Direct MV prediction mode. Default: <c>-1</c>. 
        /// </summary>
        [Description("Direct MV prediction mode")]
        [DefaultValue(-1)]
        public direct_predEnum? direct_pred
        {
            get
            {
                var conv = Options.Int["direct-pred"];
                // Only 0 to 3 have names in direct_predEnum. Any other stored integer in the
                // definition's range comes back unnamed.
                return conv == null ? (direct_predEnum?)null : (direct_predEnum?)(conv);
            }

            set
            {
                Options.Int["direct-pred"] = value == null ? (int?)null : (int?)value.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Gets or sets Limit the size of each slice in bytes. Default: <c>-1</c>. 
        /// </summary>
        [Description("Limit the size of each slice in bytes")]
        [DefaultValue(-1)]
        public int? slice_max_size
        {
            get
            {
                // The declared default of -1 is also the minimum of this option's range.
                return Options.Int["slice-max-size"];
            }

            set
            {
                Options.Int["slice-max-size"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Filename for 2 pass stats. 
        /// </summary>
        [Description("Filename for 2 pass stats")]
        public string stats
        {
            get
            {
                // This reads its own "stats" entry. Setting passlogfile leaves it unchanged.
                return Options.String["stats"];
            }

            set
            {
                Options.String["stats"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Signal HRD information (requires vbv-bufsize; cbr not allowed in .mp4). Default: <c>-1</c>. 
        /// </summary>
        [Description("Signal HRD information (requires vbv-bufsize; cbr not allowed in .mp4)")]
        [DefaultValue(-1)]
        public nal_hrdEnum? nal_hrd
        {
            get
            {
                var conv = Options.Int["nal-hrd"];
                // A null from the store stays null. A stored -1, the declared default, has no
                // nal_hrdEnum name.
                return conv == null ? (nal_hrdEnum?)null : (nal_hrdEnum?)(conv);
            }

            set
            {
                Options.Int["nal-hrd"] = value == null ? (int?)null : (int?)value.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Gets or sets AVC-Intra class 50/100/200/300/480. Default: <c>-1</c>. 
        /// </summary>
        [Description("AVC-Intra class 50/100/200/300/480")]
        [DefaultValue(-1)]
        public int? avcintra_class
        {
            get
            {
                // The store does not limit this to the listed classes; the range of -1 to 480 is
                // all the definition declares.
                return Options.Int["avcintra-class"];
            }

            set
            {
                Options.Int["avcintra-class"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Set motion estimation method. Default: <c>-1</c>. 
        /// </summary>
        [Description("Set motion estimation method")]
        [DefaultValue(-1)]
        public me_methodEnum? me_method
        {
            get
            {
                var conv = Options.Int["me_method"];
                // The me_method key is already written with an underscore, so the store key and
                // the property name are the same here.
                return conv == null ? (me_methodEnum?)null : (me_methodEnum?)(conv);
            }

            set
            {
                Options.Int["me_method"] = value == null ? (int?)null : (int?)value.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Gets or sets Set motion estimation method. Default: <c>-1</c>. 
        /// </summary>
        [Description("Set motion estimation method")]
        [DefaultValue(-1)]
        public motion_estEnum? motion_est
        {
            get
            {
                var conv = Options.Int["motion-est"];
                // This reads the "motion-est" entry, which is separate from "me_method" even
                // though both enums list the same methods.
                return conv == null ? (motion_estEnum?)null : (motion_estEnum?)(conv);
            }

            set
            {
                Options.Int["motion-est"] = value == null ? (int?)null : (int?)value.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Gets or sets If forcing keyframes, force them as IDR frames.. Default: <c>False</c>. 
        /// </summary>
        [Description("If forcing keyframes, force them as IDR frames.")]
        [DefaultValue(false)]
        public bool? forced_idr
        {
            get
            {
                // The declared default is false, not null, so this starts out off rather than
                // "auto".
                return Options.Bool["forced-idr"];
            }

            set
            {
                Options.Bool["forced-idr"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Coder type. Default: <c>-1</c>. 
        /// </summary>
        [Description("Coder type")]
        [DefaultValue(-1)]
        public coderEnum? coder
        {
            get
            {
                var conv = Options.Int["coder"];
                // Both cavlc and vlc are 0, and both cabac and ac are 1. A value read back here
                // carries only the number, and for enum members that share a value, the name .NET
                // prints for it is not fixed.
                return conv == null ? (coderEnum?)null : (coderEnum?)(conv);
            }

            set
            {
                // A null value writes null to the store. Otherwise the stored number is
                // coderEnum's value, which may come from either member of an alias pair.
                Options.Int["coder"] = value == null ? (int?)null : (int?)value.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Gets or sets Strategy to choose between I/P/B-frames. Default: <c>-1</c>. 
        /// </summary>
        [Description("Strategy to choose between I/P/B-frames")]
        [DefaultValue(-1)]
        public int? b_strategy
        {
            get
            {
                // This key uses an underscore, so it matches the property name exactly, unlike the
                // hyphenated keys.
                return Options.Int["b_strategy"];
            }

            set
            {
                Options.Int["b_strategy"] = value;
            }
        }

        /// <summary>
        /// Gets or sets QP difference between chroma and luma. Default: <c>0</c>. 
        /// </summary>
        [Description("QP difference between chroma and luma")]
        [DefaultValue(0)]
        public int? chromaoffset
        {
            get
            {
                return Options.Int["chromaoffset"];
            }

            set
            {
                Options.Int["chromaoffset"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Scene change threshold. Default: <c>-1</c>. 
        /// </summary>
        [Description("Scene change threshold")]
        [DefaultValue(-1)]
        public int? sc_threshold
        {
            get
            {
                // This key is underscored, matching the property name. Its range is the full int
                // range.
                return Options.Int["sc_threshold"];
            }

            set
            {
                Options.Int["sc_threshold"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Noise reduction. Default: <c>-1</c>. 
        /// </summary>
        [Description("Noise reduction")]
        [DefaultValue(-1)]
        public int? noise_reduction
        {
            get
            {
                return Options.Int["noise_reduction"];
            }

            set
            {
                Options.Int["noise_reduction"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Use user data unregistered SEI if available. Default: <c>False</c>. 
        /// </summary>
        [Description("Use user data unregistered SEI if available")]
        [DefaultValue(false)]
        public bool? udu_sei
        {
            get
            {
                // Like forced-idr, the declared default is false rather than "auto".
                return Options.Bool["udu_sei"];
            }

            set
            {
                Options.Bool["udu_sei"] = value;
            }
        }

        /// <summary>
        /// Gets or sets Override the x264 configuration using a :-separated list of key=value parameters. 
        /// </summary>
        [Description("Override the x264 configuration using a :-separated list of key=value parameters")]
        public string x264_params
        {
            get
            {
                // This is a separate entry from "x264opts", and both strings are kept
                // independently.
                return Options.String["x264-params"];
            }

            set
            {
                Options.String["x264-params"] = value;
            }
        }


        /// <summary>
        /// Enum aq_modeEnum 
        /// </summary>
        public enum aq_modeEnum
        {
            /// <summary>
            /// The 'none' value
            /// </summary>
            [Description("The none value")]
            none = 0,

            /// <summary>
            /// Variance AQ (complexity mask)
            /// </summary>
            [Description("Variance AQ (complexity mask)")]
            variance = 1,

            /// <summary>
            /// Auto-variance AQ
            /// </summary>
            [Description("Auto-variance AQ")]
            autovariance = 2,

            /// <summary>
            /// Auto-variance AQ with bias to dark scenes
            /// </summary>
            [Description("Auto-variance AQ with bias to dark scenes")]
            autovariance_biased = 3,
        }

        /// <summary>
        /// Enum b_pyramidEnum 
        /// </summary>
        public enum b_pyramidEnum
        {
            /// <summary>
            /// The 'none' value
            /// </summary>
            [Description("The none value")]
            none = 0,

            /// <summary>
            /// Strictly hierarchical pyramid
            /// </summary>
            [Description("Strictly hierarchical pyramid")]
            strict = 1,

            /// <summary>
            /// Non-strict (not Blu-ray compatible)
            /// </summary>
            [Description("Non-strict (not Blu-ray compatible)")]
            normal = 2,
        }

        /// <summary>
        /// Enum coderEnum 
        /// </summary>
        public enum coderEnum
        {
            /// <summary>
            /// The default value
            /// </summary>
            [Description("The default value")]
            @default = -1,

            /// <summary>
            /// The cavlc value
            /// </summary>
            [Description("The cavlc value")]
            cavlc = 0,

            /// <summary>
            /// The cabac value
            /// </summary>
            [Description("The cabac value")]
            cabac = 1,

            /// <summary>
            /// The vlc value
            /// </summary>
            [Description("The vlc value")]
            vlc = 0,

            /// <summary>
            /// The ac value
            /// </summary>
            [Description("The ac value")]
            ac = 1,
        }

        /// <summary>
        /// Enum direct_predEnum 
        /// </summary>
        public enum direct_predEnum
        {
            /// <summary>
            /// The 'none' value
            /// </summary>
            [Description("The none value")]
            none = 0,

            /// <summary>
            /// The spatial value
            /// </summary>
            [Description("The spatial value")]
            spatial = 1,

            /// <summary>
            /// The temporal value
            /// </summary>
            [Description("The temporal value")]
            temporal = 2,

            /// <summary>
            /// The auto value
            /// </summary>
            [Description("The auto value")]
            auto = 3,
        }

        /// <summary>
        /// Enum me_methodEnum 
        /// </summary>
        public enum me_methodEnum
        {
            /// <summary>
            /// The dia value
            /// </summary>
            [Description("The dia value")]
            dia = 0,

            /// <summary>
            /// The hex value
            /// </summary>
            [Description("The hex value")]
            hex = 1,

            /// <summary>
            /// The umh value
            /// </summary>
            [Description("The umh value")]
            umh = 2,

            /// <summary>
            /// The esa value
            /// </summary>
            [Description("The esa value")]
            esa = 3,

            /// <summary>
            /// The tesa value
            /// </summary>
            [Description("The tesa value")]
            tesa = 4,
        }

        /// <summary>
        /// Enum motion_estEnum 
        /// </summary>
        public enum motion_estEnum
        {
            /// <summary>
            /// The dia value
            /// </summary>
            [Description("The dia value")]
            dia = 0,

            /// <summary>
            /// The hex value
            /// </summary>
            [Description("The hex value")]
            hex = 1,

            /// <summary>
            /// The umh value
            /// </summary>
            [Description("The umh value")]
            umh = 2,

            /// <summary>
            /// The esa value
            /// </summary>
            [Description("The esa value")]
            esa = 3,

            /// <summary>
            /// The tesa value
            /// </summary>
            [Description("The tesa value")]
            tesa = 4,
        }

        /// <summary>
        /// Enum nal_hrdEnum 
        /// </summary>
        public enum nal_hrdEnum
        {
            /// <summary>
            /// The 'none' value
            /// </summary>
            [Description("The none value")]
            none = 0,

            /// <summary>
            /// The vbr value
            /// </summary>
            [Description("The vbr value")]
            vbr = 1,

            /// <summary>
            /// The cbr value
            /// </summary>
            [Description("The cbr value")]
            cbr = 2,
        }

        /// <summary>
        /// Enum weightpEnum 
        /// </summary>
        public enum weightpEnum
        {
            /// <summary>
            /// The 'none' value
            /// </summary>
            [Description("The none value")]
            none = 0,

            /// <summary>
            /// The simple value
            /// </summary>
            [Description("The simple value")]
            simple = 1,

            /// <summary>
            /// The smart value
            /// </summary>
            [Description("The smart value")]
            smart = 2,
        }
    }
}
