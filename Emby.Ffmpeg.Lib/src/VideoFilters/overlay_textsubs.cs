/*
 * Declares the ffmpeg filter "overlay_textsubs" for the filter model by passing fixed metadata to
 * VideoFilterBase: one default video input pin, one default video output pin, the three capability
 * flags and the static OptionDefinitions table. Each typed nullable property reads and writes the
 * Options collection under the same string key as its definition, so a key in a getter or setter
 * must match a definition name. Most DefaultValue attributes repeat the default given in the
 * matching definition. Some definitions carry a LibAVMinVersion value and others set none.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Overlay textual subtitles on top of the input
    /// </summary>
    [System.Serializable()]
    public sealed class overlay_textsubs : VideoFilterBase
    {
        #region 'Definition properties'

        /// <summary>
        /// Every definition in OptionDefinitions is built with this combination, so all options of
        /// this filter carry both the VideoParam and Filtering flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Passed to the base constructor as the filter key. It is separate from the option keys
        /// used by the properties below.
        /// </summary>
        private const string ConstKey = "overlay_textsubs";
        /// <summary>
        /// Same text as the class summary. It is handed to the base as the filter description.
        /// </summary>
        private const string ConstDescription = "Overlay textual subtitles on top of the input";

        /// <summary>
        /// Static readonly, so this array and its single pin are built once and given to the base
        /// constructor of every instance rather than rebuilt per filter.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin(KeyDefault)
        };
        /// <summary>
        /// Like the inputs, a single shared output pin under the default key, so the filter maps
        /// one video stream to one video stream.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin(KeyDefault)
        };

        /// <summary>
        /// The three flags are passed to the base in this order: slice threading, timeline,
        /// commands. Swapping arguments in the constructor call would silently mix them up, because
        /// all three are bool.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// OptionDefinitions is static, so its initializer has already run when this constructor
        /// reaches the base call, and every instance shares the same definition collection.
        /// </summary>
        public overlay_textsubs() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        #endregion

        /// <summary>
        /// Each entry gives name, description, default and flags. For example, "threads" defaults
        /// to 0 and "extra_hw_frames" to -1. "fontsdir" is a file-path definition with no default
        /// argument, so its property goes through Options.FilePath, while "fonts_dir" is a plain
        /// string read through Options.String. A property must use the typed collection that
        /// matches its definition.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("alpha", "enable processing of alpha channel", false, ConstFlags1) { LibAVMinVersion = new System.Version(58, 8, 100) },
            new OptionDefDouble("font_scale", "set font scale factor", 1.0, ConstFlags1),
            new OptionDefDouble("font_size", "set default font size", 18, ConstFlags1),
            new OptionDefString("force_style", "force subtitle style", null, ConstFlags1) { LibAVMinVersion = new System.Version(1, 2, 100) },
            new OptionDefInt("margin", "set the default margin", 20, ConstFlags1) { LibAVMinVersion = new System.Version(2, 15, 101) },
            new OptionDefString("default_font_path", "set the path to default font", null, ConstFlags1) { LibAVMinVersion = new System.Version(2, 5, 0) },
            new OptionDefString("fonts_dir", "set the directory to scan for fonts", null, ConstFlags1) { LibAVMinVersion = new System.Version(1, 2, 100) },
            new OptionDefFilePath("fontsdir", "set the directory to scan for fonts", ConstFlags1),
            new OptionDefString("fontconfig_file", "set the fontconfig file to load", null, ConstFlags1) { LibAVMinVersion = new System.Version(4, 1, 101) },
            new OptionDefString("language", "set the default language", null, ConstFlags1),
            new OptionDefInt("threads", "Allowed number of threads", 0, ConstFlags1) { LibAVMinVersion = new System.Version(8, 10, 100) },
            new OptionDefInt("extra_hw_frames", "Number of extra hardware frames to allocate for the user", -1, ConstFlags1) { LibAVMinVersion = new System.Version(4, 1, 104) }
        };

        /// <summary>
        /// Enable processing of alpha channel
        /// </summary>
        [Description("Enable processing of alpha channel")]
        [DefaultValue(false)]
        public bool? alpha { get { return Options.Bool["alpha"]; } set { Options.Bool["alpha"] = value; } }

        /// <summary>
        /// Font scale factor
        /// </summary>
        [Description("Font scale factor")]
        [DefaultValue(1.0)]
        public double? font_scale { get { return Options.Double["font_scale"]; } set { Options.Double["font_scale"] = value; } }

        /// <summary>
        /// Default font size
        /// </summary>
        [Description("Default font size")]
        [DefaultValue(18)]
        public double? font_size { get { return Options.Double["font_size"]; } set { Options.Double["font_size"] = value; } }

        /// <summary>
        /// Force subtitle style
        /// </summary>
        [Description("Force subtitle style")]
        public string force_style { get { return Options.String["force_style"]; } set { Options.String["force_style"] = value; } }

        /// <summary>
        /// Default margin
        /// </summary>
        [Description("Default margin")]
        [DefaultValue(20)]
        public int? margin { get { return Options.Int["margin"]; } set { Options.Int["margin"] = value; } }

        /// <summary>
        /// Path to default font
        /// </summary>
        [Description("Path to default font")]
        public string default_font_path { get { return Options.String["default_font_path"]; } set { Options.String["default_font_path"] = value; } }

        /// <summary>
        /// Directory to scan for fonts
        /// </summary>
        [Description("Directory to scan for fonts")]
        public string fonts_dir { get { return Options.String["fonts_dir"]; } set { Options.String["fonts_dir"] = value; } }

        /// <summary>
        /// Directory to scan for fonts
        /// </summary>
        [Description("Directory to scan for fonts")]
        public string fontsdir { get { return Options.FilePath["fontsdir"]; } set { Options.FilePath["fontsdir"] = value; } }

        /// <summary>
        /// Fontconfig file to load
        /// </summary>
        [Description("Fontconfig file to load")]
        public string fontconfig_file { get { return Options.String["fontconfig_file"]; } set { Options.String["fontconfig_file"] = value; } }

        /// <summary>
        /// Default language
        /// </summary>
        [Description("Default language")]
        public string language { get { return Options.String["language"]; } set { Options.String["language"] = value; } }

        /// <summary>
        /// Allowed number of threads
        /// </summary>
        [Description("Allowed number of threads")]
        [DefaultValue(0)]
        public int? threads { get { return Options.Int["threads"]; } set { Options.Int["threads"] = value; } }

        /// <summary>
        /// Number of extra hardware frames to allocate for the user
        /// </summary>
        [Description("Number of extra hardware frames to allocate for the user")]
        [DefaultValue(-1)]
        public int? extra_hw_frames { get { return Options.Int["extra_hw_frames"]; } set { Options.Int["extra_hw_frames"] = value; } }
    }
}
