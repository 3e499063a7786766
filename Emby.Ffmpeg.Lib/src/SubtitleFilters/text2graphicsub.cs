/*
 * Backs the text-to-bitmap subtitle filter with a static option table and typed accessors for it.
 * The constructor hands the fixed key, description, pins, capability flags and that table to the
 * filter base, and sets nothing per instance. Each shortcut property reads or writes the inherited
 * Options store through the typed indexer that matches its definition, using the same string key.
 * A key or type changed in the table must therefore be changed in its property too. Several
 * options come as a short and a long name with the same description, each declared as its own
 * entry.
 */
#pragma warning disable CS1591
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
// ReSharper disable InconsistentNaming
namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    /// <summary>
    /// Filter that takes ASS subtitles on its single input and declares bitmap subtitles on its
    /// single output.
    /// Slice threading, timeline support and runtime commands are all reported as unsupported.
    /// </summary>
    [Serializable]
    public sealed class text2graphicsub
        : SubtitleFilterBase
    {
        /// <summary>
        /// Marks every option below as a subtitle parameter used during filtering. Each definition
        /// passes this same value.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.Subtitles |
            AvOptionFlags.Filtering;

        private const string ConstKey =
            "text2graphicsub";

        private const string ConstDescription =
            "Convert text subtitles to bitmap subtitles";

        /// <summary>
        /// One input at index 0 named default. Its accepted format list holds only ASS, so no other
        /// text format is declared as input.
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
        /// The output declares bitmap as its only format, against the ASS-only input, which is the
        /// conversion this node describes.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
            {
                new SubtitleOutputPin(
                    "default",
                    0,
                    new[]
                    {
                        SubtitleFormats.Bitmap
                    })
            };

        /// <summary>
        /// These three false values reach the base by named argument, so their order in the call
        /// below need not match the base parameter list.
        /// </summary>
        private const Boolean ConstSliceThreading =
            false;

        private const Boolean ConstTimeline =
            false;

        private const Boolean ConstCommands =
            false;

        /// <summary>
        /// Every instance gets the same key, pins, flags and static option table. Option values are
        /// set afterwards through the shortcut properties.
        /// </summary>
        public text2graphicsub()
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
        /// Built once when the type initializes. The sizes have no default. n and num_colors
        /// default to 16 and accept 2 to 256, so 1 or 300 falls outside the declared range. ss and
        /// stripstyles default to true, given both as a Boolean and as the text "True".
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefImageSize
                    (
                        "s",
                        // ReSharper disable once StringLiteralTypo
                        "output size",
                        null,
                        ConstFlags1),

                new OptionDefImageSize
                    (
                        "size",
                        // ReSharper disable once StringLiteralTypo
                        "output size",
                        null,
                        ConstFlags1),

                new OptionDefInt
                    (
                        "n",
                        // ReSharper disable once StringLiteralTypo
                        "number of output colors",
                        defaultValue: 16,
                        flags: ConstFlags1,
                        min: 2,
                        max: 256),

                new OptionDefInt
                    (
                        "num_colors",
                        // ReSharper disable once StringLiteralTypo
                        "number of output colors",
                        defaultValue: 16,
                        flags: ConstFlags1,
                        min: 2,
                        max: 256),

                new OptionDefBool
                    (
                        "ss",
                        // ReSharper disable once StringLiteralTypo
                        "strip animations and blur styles",
                        defaultValue: true,
                        "True",
                        ConstFlags1),

                new OptionDefBool
                    (
                        "stripstyles",
                        // ReSharper disable once StringLiteralTypo
                        "strip animations and blur styles",
                        defaultValue: true,
                        "True",
                        ConstFlags1),

                new OptionDefString
                    (
                        "force_style",
                        // ReSharper disable once StringLiteralTypo
                        "enforce subtitle styles",
                        null,
                        ConstFlags1),

                new OptionDefString
                    (
                        "f",
                        // ReSharper disable once StringLiteralTypo
                        "media file from which to load fonts",
                        null,
                        ConstFlags1),

                new OptionDefFilePath
                    (
                        "filename",
                        // ReSharper disable once StringLiteralTypo
                        "media file from which to load fonts",
                        null,
                        ConstFlags1),

                new OptionDefString
                    (
                        "fd",
                        // ReSharper disable once StringLiteralTypo
                        "fonts directory",
                        null,
                        ConstFlags1),

                new OptionDefFilePath
                    (
                        "fontsdir",
                        // ReSharper disable once StringLiteralTypo
                        "fonts directory",
                        null,
                        ConstFlags1)
            };

        #region Option Shortcuts

        #region s

        /// <summary>
        /// Uses the key "s" from the table. The property is nullable to match the definition's null
        /// default.
        /// </summary>
        [Description("Output size")]
        public Size? s
        {
            get { return Options.ImageSize[ "s"]; }
            set { Options.ImageSize[ "s"] = value; }
        }

        #endregion

        #region size

        /// <summary>
        /// Long-name twin of s, declared as its own entry under the key "size". This class does not
        /// link the two.
        /// </summary>
        [Description("Output size")]
        public Size? size
        {
            get { return Options.ImageSize[ "size"]; }
            set { Options.ImageSize[ "size"] = value; }
        }

        #endregion

        #region n

        /// <summary>
        /// The DefaultValue attribute repeats the table's default of 16. Change both together so
        /// designers and the option table agree.
        /// </summary>
        [Description("Number of output colors")]
        [DefaultValue(16)]
        public Int32? n
        {
            get { return Options.Int[ "n"]; }
            set { Options.Int[ "n"] = value; }
        }

        #endregion

        #region num_colors

        /// <summary>
        /// Same range and default as n, under the key num_colors.
        /// </summary>
        [Description("Number of output colors")]
        [DefaultValue(16)]
        public Int32? num_colors
        {
            get { return Options.Int[ "num_colors"]; }
            set { Options.Int[ "num_colors"] = value; }
        }

        #endregion

        #region ss

        /// <summary>
        /// Goes through the Bool indexer to match its OptionDefBool entry. The true default mirrors
        /// the table.
        /// </summary>
        [Description("Strip animations and blur styles")]
        [DefaultValue(true)]
        public Boolean? ss
        {
            get { return Options.Bool[ "ss"]; }
            set { Options.Bool[ "ss"] = value; }
        }

        #endregion

        #region stripstyles

        /// <summary>
        /// Long-name twin of ss with the same true default.
        /// </summary>
        [Description("Strip animations and blur styles")]
        [DefaultValue(true)]
        public Boolean? stripstyles
        {
            get { return Options.Bool[ "stripstyles"]; }
            set { Options.Bool[ "stripstyles"] = value; }
        }

        #endregion

        #region force_style

        /// <summary>
        /// Free text with no default. This class does no format check on it.
        /// </summary>
        [Description("Enforce subtitle styles")]
        public String force_style
        {
            get { return Options.String[ "force_style"]; }
            set { Options.String[ "force_style"] = value; }
        }

        #endregion

        #region f

        /// <summary>
        /// Typed as a plain string in the table, while its long twin filename is a file path entry,
        /// so the two go through different indexers.
        /// </summary>
        [Description("Media file from which to load fonts")]
        public String f
        {
            get { return Options.String[ "f"]; }
            set { Options.String[ "f"] = value; }
        }

        #endregion

        #region filename

        /// <summary>
        /// Uses the FilePath indexer to match its OptionDefFilePath definition.
        /// </summary>
        [Description("Media file from which to load fonts")]
        public String filename
        {
            get { return Options.FilePath[ "filename"]; }
            set { Options.FilePath[ "filename"] = value; }
        }

        #endregion

        #region fd

        /// <summary>
        /// Short name for the fonts directory, read through the String indexer like its definition.
        /// </summary>
        [Description("Fonts directory")]
        public String fd
        {
            get { return Options.String[ "fd"]; }
            set { Options.String[ "fd"] = value; }
        }

        #endregion

        #region fontsdir

        /// <summary>
        /// FilePath-typed twin of fd. Its key and indexer must stay in step with the fontsdir entry
        /// in the table.
        /// </summary>
        [Description("Fonts directory")]
        public String fontsdir
        {
            get { return Options.FilePath[ "fontsdir"]; }
            set { Options.FilePath[ "fontsdir"] = value; }
        }

        #endregion

        #endregion
    }
}
