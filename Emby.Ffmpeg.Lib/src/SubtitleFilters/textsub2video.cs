/*
 * Describes a filter that turns ASS subtitle input into video frames, with options for frame rate,
 * frame size, fonts, margins and language. The constructor passes the fixed key, one subtitle
 * input pin, one video output pin, disabled threading, timeline and command support, and the
 * static option table to the filter base. Each typed property reads or writes the inherited
 * Options store under its option's key, through the indexer for its value type. Rate and size each
 * have a short and a long name, declared as separate entries.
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
using Emby.Media.Model.Types;
// ReSharper disable InconsistentNaming
namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    /// <summary>
    /// Only the shortcut properties touch instance data, and they do so through the inherited
    /// Options store.
    /// </summary>
    [Serializable]
    public sealed class textsub2video
        : SubtitleFilterBase
    {
        //# AV_OPT_FLAG_FILTERING_PARAM|AV_OPT_FLAG_VIDEO_PARAM
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.Filtering |
            AvOptionFlags.VideoParam;

        private const String ConstKey =
            "textsub2video";

        private const String ConstDescription =
            "Convert textual subtitles to video frames";

        /// <summary>
        /// The input accepts only ASS. No other text subtitle format is listed.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
            {
                new SubtitleInputPin(
                    "default",
                    0,
                    new[]
                    {
                        SubtitleFormats.Ass
                    })
            };

        /// <summary>
        /// The video output pin takes no format list, unlike the subtitle pins, so no frame format
        /// is declared here.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
            {
                new VideoOutputPin(
                    "default",
                    0)
            };

        /// <summary>
        /// Passed by name to the base, and all three are off.
        /// </summary>
        private const Boolean ConstSliceThreading =
            false;

        private const Boolean ConstTimeline =
            false;

        private const Boolean ConstCommands =
            false;

        /// <summary>
        /// Every instance gets the same key, pins, flags and static option table.
        /// </summary>
        public textsub2video()
            : base(
                  key: ConstKey,
                  description: ConstDescription,
                  inputs: ConstInputs,
                  outputs: ConstOutputs,
                  timeline: ConstTimeline,
                  sliceThreading: ConstSliceThreading,
                  commands: ConstCommands,
                  optionDefinitions: OptionDefinitions)
        { }

        /// <summary>
        /// Built once for the type. Every entry is flagged as a filtering and video parameter
        /// rather than a subtitle one, matching the video output. Defaults are font_size 18, margin
        /// 20 and render_latest_only false. margin allows 0 to Int32.MaxValue, so a negative margin
        /// falls outside the range. Rate, size and the strings have no default.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefVideoRate
                    (
                        "rate",
                        // ReSharper disable once StringLiteralTypo
                        "set frame rate",
                        null,
                        ConstFlags1),

                new OptionDefVideoRate
                    (
                        "r",
                        // ReSharper disable once StringLiteralTypo
                        "set frame rate",
                        null,
                        ConstFlags1),

                new OptionDefImageSize
                    (
                        "size",
                        // ReSharper disable once StringLiteralTypo
                        "set video size",
                        null,
                        ConstFlags1),

                new OptionDefImageSize
                    (
                        "s",
                        // ReSharper disable once StringLiteralTypo
                        "set video size",
                        null,
                        ConstFlags1),

                new OptionDefDouble
                    (
                        "font_size",
                        // ReSharper disable once StringLiteralTypo
                        "default font size",
                        defaultValue: 18,
                        ConstFlags1),

                new OptionDefString
                    (
                        "force_style",
                        // ReSharper disable once StringLiteralTypo
                        "force subtitle style",
                        null,
                        ConstFlags1),

                new OptionDefInt
                    (
                        "margin",
                        // ReSharper disable once StringLiteralTypo
                        "default margin",
                        defaultValue: 20,
                        ConstFlags1,
                        0,
                        Int32.MaxValue),

                new OptionDefString
                    (
                        "default_font_path",
                        // ReSharper disable once StringLiteralTypo
                        "path to default font",
                        null,
                        ConstFlags1),

                new OptionDefFilePath
                    (
                        "fonts_dir",
                        // ReSharper disable once StringLiteralTypo
                        "directory to scan for fonts",
                        null,
                        ConstFlags1),

                new OptionDefFilePath
                    (
                        "fontsdir",
                        // ReSharper disable once StringLiteralTypo
                        "directory to scan for fonts",
                        null,
                        ConstFlags1),

                new OptionDefString
                    (
                        "fontconfig_file",
                        // ReSharper disable once StringLiteralTypo
                        "fontconfig file to load",
                        null,
                        ConstFlags1),

                new OptionDefString
                    (
                        "language",
                        // ReSharper disable once StringLiteralTypo
                        "default language",
                        null,
                        ConstFlags1),

                new OptionDefBool
                    (
                        "render_latest_only",
                        // ReSharper disable once StringLiteralTypo
                        "render only the most recent sub event for each timeS",
                        false,
                        ConstFlags1)
            };

        #region Option Shortcuts

        #region rate

        /// <summary>
        /// Goes through the VideoRate indexer to match the OptionDefVideoRate entry. The null
        /// default attribute matches the table.
        /// </summary>
        [DefaultValue(null)]
        [Description("Set frame rate")]
        public Rational? rate
        {
            get { return Options.VideoRate[ "rate"]; }
            set { Options.VideoRate[ "rate"] = value; }
        }

        #endregion

        #region r

        /// <summary>
        /// Short twin of rate under the key "r", with its own entry.
        /// </summary>
        [DefaultValue(null)]
        [Description("Set frame rate")]
        public Rational? r
        {
            get { return Options.VideoRate[ "r"]; }
            set { Options.VideoRate[ "r"] = value; }
        }

        #endregion

        #region size

        /// <summary>
        /// Goes through the ImageSize indexer. The table gives no default.
        /// </summary>
        [Description("Set video size")]
        public Size? size
        {
            get { return Options.ImageSize[ "size"]; }
            set { Options.ImageSize[ "size"] = value; }
        }

        #endregion

        #region s

        /// <summary>
        /// Short twin of size under the key "s".
        /// </summary>
        [Description("Set video size")]
        public Size? s
        {
            get { return Options.ImageSize[ "s"]; }
            set { Options.ImageSize[ "s"] = value; }
        }

        #endregion

        #region font_size

        /// <summary>
        /// Double, to match the OptionDefDouble entry. The attribute's 18 and the table's default
        /// must be changed together.
        /// </summary>
        [DefaultValue(18)]
        [Description("Default font size")]
        public Double? font_size
        {
            get { return Options.Double[ "font_size"]; }
            set { Options.Double[ "font_size"] = value; }
        }

        #endregion

        #region force_style

        /// <summary>
        /// Text passed through unparsed by this class.
        /// </summary>
        [Description("Force subtitle style")]
        public String force_style
        {
            get { return Options.String[ "force_style"]; }
            set { Options.String[ "force_style"] = value; }
        }

        #endregion

        #region margin

        /// <summary>
        /// Default 20 matches the table. The table allows 0 up to Int32.MaxValue, and the setter
        /// itself makes no range check.
        /// </summary>
        [DefaultValue(20)]
        [Description("Default margin")]
        public Int32? margin
        {
            get { return Options.Int[ "margin"]; }
            set { Options.Int[ "margin"] = value; }
        }

        #endregion

        #region default_font_path

        /// <summary>
        /// Plain string entry holding a font path, with no default.
        /// </summary>
        [Description("Path to default font")]
        public String default_font_path
        {
            get { return Options.String[ "default_font_path"]; }
            set { Options.String[ "default_font_path"] = value; }
        }

        #endregion

        #region fonts_dir

        [Description("Directory to scan for fonts")]
        public String fonts_dir
        {
            get { return Options.String[ "fonts_dir"]; }
            set { Options.String[ "fonts_dir"] = value; }
        }

        #endregion

        #region fontsdir

        /// <summary>
        /// Uses the FilePath indexer, matching its OptionDefFilePath entry.
        /// </summary>
        [Description("Directory to scan for fonts")]
        public String fontsdir
        {
            get { return Options.FilePath[ "fontsdir"]; }
            set { Options.FilePath[ "fontsdir"] = value; }
        }

        #endregion

        #region fontconfig_file

        /// <summary>
        /// No default, stored as a plain string.
        /// </summary>
        [Description("Fontconfig file to load")]
        public String fontconfig_file
        {
            get { return Options.String[ "fontconfig_file"]; }
            set { Options.String[ "fontconfig_file"] = value; }
        }

        #endregion

        #region language

        /// <summary>
        /// No default value in the table, and no format check here.
        /// </summary>
        [Description("Default language")]
        public String language
        {
            get { return Options.String[ "language"]; }
            set { Options.String[ "language"] = value; }
        }

        #endregion

        #region render_latest_only

        /// <summary>
        /// Default false, matching the Boolean passed to its definition.
        /// </summary>
        [Description("Newest sub event for each time")]
        [DefaultValue(false)]
        public Boolean? render_latest_only
        {
            get { return Options.Bool[ "render_latest_only"]; }
            set { Options.Bool[ "render_latest_only"] = value; }
        }

        #endregion

        #endregion
    }
}
