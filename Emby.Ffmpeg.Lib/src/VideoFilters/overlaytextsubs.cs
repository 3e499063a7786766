/*
 * Describes a filter that renders a text subtitle stream onto video. It has the same pin layout as
 * the graphic subtitle overlay: video at input 0, a subtitle pin at input 1 and one video output.
 * Its eleven options cover text rendering, such as fonts, style, size, margin and language, rather
 * than placement. They go through six accessors of the inherited Options store: Bool, Double,
 * String, Int, FilePath and ImageSize. The constructor passes the static definitions, key and pins
 * to the base class.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Overlay textual subtitles on top of the input
    /// </summary>
    [Serializable]
    public sealed class overlaytextsubs : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        public overlaytextsubs()
        : base(
            key: ConstKey,
            description: ConstDescription,
            inputs: ConstInputs,
            outputs: ConstOutputs,
            sliceThreading: ConstSliceThreading,
            timeline: ConstTimeline,
            commands: ConstCommands,
            optionDefinitions: OptionDefinitions)
        {
        }
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        const string ConstKey = "overlaytextsubs";
        const string ConstDescription = "Overlay textual subtitles on top of the input";
        /// <summary>
        /// These pin arrays match those of overlaygraphicsubs, and the subtitle pin takes no color
        /// format list.
        /// </summary>
        static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("main", 0, AllColorFormats), new SubtitleInputPin("overlay", 1) };
        static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        /// <summary>Filter option definitions for <see cref="overlaytextsubs"/>.</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("alpha", "Enable processing of alpha channel", false, ConstFlags1),
            new OptionDefDouble("font_size", "Default font size", 18D, ConstFlags1),
            new OptionDefString("force_style", "Force subtitle style", null, ConstFlags1),
            new OptionDefInt("margin", "Default margin", 20, ConstFlags1),
            new OptionDefString("default_font_path", "Path to default font", null, ConstFlags1),
            new OptionDefString("fonts_dir", "Directory to scan for fonts", null, ConstFlags1),
            new OptionDefFilePath("fontsdir", "Directory to scan for fonts", null, ConstFlags1),
            new OptionDefString("fontconfig_file", "Fontconfig file to load", null, ConstFlags1),
            new OptionDefString("language", "Default language", null, ConstFlags1),
            new OptionDefBool("render_latest_only", "Newest sub event for each time", false, ConstFlags1),
            new OptionDefImageSize("original_size", "Set the size of the original video (used to scale fonts)", null, ConstFlags1)
        };


        /// <summary>
        /// Here alpha is a Bool option, unlike in overlay, where the same key holds an integer
        /// enum.
        /// </summary>
        [Description("Enable processing of alpha channel")]
        [DefaultValue(false)]
        public bool? alpha
        {
            get { return Options.Bool[@"alpha"]; }
            set { Options.Bool[@"alpha"] = value; }
        }
        /// <summary>
        /// The value is read and written through the Double accessor, and this is the only
        /// double-typed option in the class.
        /// </summary>
        [Description("Default font size")]
        [DefaultValue(18)]
        public double? font_size
        {
            get { return Options.Double[@"font_size"]; }
            set { Options.Double[@"font_size"] = value; }
        }
        /// <summary>
        /// force_style, default_font_path, fonts_dir, fontconfig_file and language have no
        /// DefaultValue attribute, and their definitions default to null.
        /// </summary>
        [Description("Force subtitle style")]
        public string force_style
        {
            get { return Options.String[@"force_style"]; }
            set { Options.String[@"force_style"] = value; }
        }
        [Description("Default margin")]
        [DefaultValue(20)]
        public int? margin
        {
            get { return Options.Int[@"margin"]; }
            set { Options.Int[@"margin"] = value; }
        }
        [Description("Path to default font")]
        public string default_font_path
        {
            get { return Options.String[@"default_font_path"]; }
            set { Options.String[@"default_font_path"] = value; }
        }
        [Description("Directory to scan for fonts")]
        public string fonts_dir
        {
            get { return Options.String[@"fonts_dir"]; }
            set { Options.String[@"fonts_dir"] = value; }
        }
        /// <summary>
        /// fontsdir and fonts_dir are separate keys with the same description. This one is defined
        /// as a file path and uses the FilePath accessor, while fonts_dir uses String.
        /// </summary>
        [Description("Directory to scan for fonts")]
        public string fontsdir
        {
            get { return Options.FilePath[@"fontsdir"]; }
            set { Options.FilePath[@"fontsdir"] = value; }
        }
        [Description("Fontconfig file to load")]
        public string fontconfig_file
        {
            get { return Options.String[@"fontconfig_file"]; }
            set { Options.String[@"fontconfig_file"] = value; }
        }
        [Description("Default language")]
        public string language
        {
            get { return Options.String[@"language"]; }
            set { Options.String[@"language"] = value; }
        }
        /// <summary>
        /// The default is false in both places, so by default rendering is not limited to the
        /// newest subtitle event for each time.
        /// </summary>
        [Description("Newest sub event for each time")]
        [DefaultValue(false)]
        public bool? render_latest_only
        {
            get { return Options.Bool[@"render_latest_only"]; }
            set { Options.Bool[@"render_latest_only"] = value; }
        }
        /// <summary>
        /// The value is stored through the ImageSize accessor as a nullable System.Drawing.Size.
        /// The definition defaults to null, and the property has no DefaultValue attribute.
        /// </summary>
        [Description("Set the size of the original video (used to scale fonts)")]
        public System.Drawing.Size? original_size
        {
            get { return Options.ImageSize[@"original_size"]; }
            set { Options.ImageSize[@"original_size"] = value; }
        }
    }
}
