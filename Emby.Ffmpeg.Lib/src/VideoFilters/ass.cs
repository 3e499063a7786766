using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;
using System.Drawing;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Render ASS subtitles onto input video using the libass library
    /// </summary>
    [Serializable]
    public sealed class ass : VideoFilterBase
    {
        /// <summary>
        /// auto is -1, not 0, so the option's default of -1 maps to auto. simple and complex stay
        /// at 0 and 1.
        /// </summary>
        public enum shapingEnum
        {
            /// <summary>
            /// The auto value
            /// </summary>
            [Description("The auto value")]
            auto = -1,
            /// <summary>
            /// Simple shaping
            /// </summary>
            [Description("Simple shaping")]
            simple = 0,
            /// <summary>
            /// Complex shaping
            /// </summary>
            [Description("Complex shaping")]
            complex = 1,
        }

        /// <summary>
        /// Every ass option carries the video and filtering flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "ass";
        private const string ConstDescription = "Render ASS subtitles onto input video using the libass library";
        private static readonly Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs =
        {
            new Model.Features.Filters.Pins.VideoInputPin("default", 0, AllColorFormats)
        };
        private static readonly Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs =
        {
            new Model.Features.Filters.Pins.VideoOutputPin("default", 0, AllColorFormats)
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFilePath("filename", "Set the filename of file to read", null, ConstFlags1),
            new OptionDefString("f", "Set the filename of file to read", null, ConstFlags1),
            new OptionDefString("original_size", "Set the size of the original video (used to scale fonts)", null, ConstFlags1),
            new OptionDefFilePath("fontsdir", "Set the directory containing the fonts to read", null, ConstFlags1),
            new OptionDefBool("alpha", "Enable processing of alpha channel", false, "False", ConstFlags1),
            new OptionDefEnum<shapingEnum>("shaping", "Set shaping engine", -1, ConstFlags1)
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="ass"/> class.
        /// </summary>
        public ass() : base(
            ConstKey,
            ConstDescription,
            ConstInputs,
            ConstOutputs,
            false,
            false,
            false,
            OptionDefinitions)
        {

        }

        /// <summary>
        /// Set the filename of file to read
        /// </summary>
        [Description("Set the filename of file to read")]
        public string filename
        {
            // filename and f share a description but are separate keys in different stores.
            // Setting one leaves the other untouched.
            get { return Options.FilePath["filename"]; }
            set { Options.FilePath["filename"] = value; }
        }

        /// <summary>
        /// Set the filename of file to read
        /// </summary>
        [Description("Set the filename of file to read")]
        public string f
        {
            // f goes through the string store, while filename goes through the file-path store.
            get { return Options.String["f"]; }
            set { Options.String["f"] = value; }
        }

        /// <summary>
        /// Set the size of the original video (used to scale fonts)
        /// </summary>
        [Description("Set the size of the original video (used to scale fonts)")]
        public Size? original_size
        {
            // original_size is defined as a string option but is read and written through the
            // image-size store as a Size. Null leaves it unset.
            get { return Options.ImageSize["original_size"]; }
            set { Options.ImageSize["original_size"] = value; }
        }

        /// <summary>
        /// Set the directory containing the fonts to read
        /// </summary>
        [Description("Set the directory containing the fonts to read")]
        public string fontsdir
        {
            // fontsdir uses the file-path store, the same as filename.
            get { return Options.FilePath["fontsdir"]; }
            set { Options.FilePath["fontsdir"] = value; }
        }

        /// <summary>
        /// Enable processing of alpha channel
        /// </summary>
        [Description("Enable processing of alpha channel")]
        [DefaultValue(false)]
        public bool? alpha
        {
            get { return Options.Bool["alpha"]; }
            set { Options.Bool["alpha"] = value; }
        }

        /// <summary>
        /// Set shaping engine
        /// </summary>
        [Description("Set shaping engine")]
        [DefaultValue(-1)]
        public shapingEnum? shaping
        {
            // Shaping is kept as an int, so -1 round-trips to auto. A stored integer with no named
            // member still casts without error.
            get { return (shapingEnum?) (Options.Int["shaping"]); }
            set { Options.Int["shaping"] = (int?) value; }
        }
    }
}
