/*
 * Describes the subtitles video filter to the rest of the library: a fixed key and description,
 * one yuv420p input pin and one yuv420p output pin, and nine option definitions, all handed to the
 * base class through the constructor. Each public property reads or writes one option by name
 * through a typed collection on Options. A property and its entry in OptionDefinitions must
 * therefore use the same key and the same kind (file path, string, image size, bool or int).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class subtitles : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const string ConstKey = "subtitles";
        private const string ConstDescription = "Render text subtitles onto input video using the libass library";
        /// <summary>
        /// The input and output pins each list yuv420p as the only format at index 0, so by this
        /// description the filter neither takes nor gives any other pixel format.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, new ColorFormats[] { ColorFormats.yuv420p }) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.yuv420p }) };
        private const Boolean ConstSliceThreading = false;
        private const Boolean ConstTimeline = false;
        private const Boolean ConstCommands = false;
        /// <summary>
        /// The three false arguments follow the pins in the same order as the slice-threading,
        /// timeline and commands constants above. OptionDefinitions is a static property, so it is
        /// already built when any instance constructor runs.
        /// </summary>
        public subtitles()
            : base("subtitles", "Render text subtitles onto input video using the libass library", ConstInputs, ConstOutputs, false, false, false, OptionDefinitions)
        {
        }
        /// <summary>
        /// Holds nine entries, including two pairs that name the same setting ("filename"/"f" and
        /// "stream_index"/"si"); each is its own key here, and nothing in this class copies a value
        /// from one key to its partner.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefFilePath("filename", "Set the filename of file to read", null, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
            new OptionDefString("f", "Set the filename of file to read", null, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
            new OptionDefImageSize("original_size", "Set the size of the original video (used to scale fonts)", null, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
            new OptionDefFilePath("fontsdir", "Set the directory containing the fonts to read", null, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
            new OptionDefBool("alpha", "Enable processing of alpha channel", false, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
            new OptionDefString("charenc", "Set input character encoding", null, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
            new OptionDefInt("stream_index", "Set stream index", -1, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
            new OptionDefInt("si", "Set stream index", -1, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
            new OptionDefString("force_style", "Force subtitle style", null, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
        };
        /// <summary>
        /// Stored in the file-path collection, while its "f" alias below goes through the string
        /// collection, so the two keys are kept apart.
        /// </summary>
        [Description("Set the filename of file to read")]
        public String filename { get => Options.FilePath["filename"]; set => Options.FilePath["filename"] = value; }
        [Description("Set the filename of file to read")]
        public String FilenameAlias { get => Options.String["f"]; set => Options.String["f"] = value; }
        /// <summary>
        /// Nullable, so null can be assigned as well as a width and height.
        /// </summary>
        [Description("Set the size of the original video (used to scale fonts)")]
        public System.Drawing.Size? original_size { get => Options.ImageSize["original_size"]; set => Options.ImageSize["original_size"] = value; }
        [Description("Set the directory containing the fonts to read")]
        public String fontsdir { get => Options.FilePath["fontsdir"]; set => Options.FilePath["fontsdir"] = value; }
        [Description("Enable processing of alpha channel")]
        [DefaultValue(false)]
        public bool? alpha { get => Options.Bool["alpha"]; set => Options.Bool["alpha"] = value; }
        [Description("Set input character encoding")]
        public String charenc { get => Options.String["charenc"]; set => Options.String["charenc"] = value; }
        /// <summary>
        /// The default is -1 in both this attribute and the definition; the "si" alias below
        /// carries the same default under its own key.
        /// </summary>
        [Description("Set stream index")]
        [DefaultValue(-1)]
        public int? stream_index { get => Options.Int["stream_index"]; set => Options.Int["stream_index"] = value; }
        [Description("Set stream index")]
        [DefaultValue(-1)]
        public int? StreamIndexAlias { get => Options.Int["si"]; set => Options.Int["si"] = value; }
        [Description("Force subtitle style")]
        public String force_style { get => Options.String["force_style"]; set => Options.String["force_style"] = value; }
    }
}
