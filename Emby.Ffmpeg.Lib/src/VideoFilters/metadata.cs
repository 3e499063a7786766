/*
 * Describes the FFmpeg metadata video filter as a typed object. The constructor hands the static
 * key, description, single input and output pins, three capability flags and seven option
 * definitions to VideoFilterBase. Each property then reads or writes one named entry in the
 * Options store through the indexer for its type: Int, String, FilePath or Bool. The enum-backed
 * properties mode and function store a plain int and cast it back on read, so the numbers in each
 * enum and in OptionDefinitions have to stay in step.
 */
#region

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Types;
using System.ComponentModel;

#endregion

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Sealed and without fields of its own; all per-instance option values live in Options, keyed
    /// by the same strings that OptionDefinitions declares.
    /// </summary>
    [Serializable]
    public sealed class metadata : VideoFilterBase
    {
        #region Constuctors

        /// <summary>
        /// Only static data goes to the base, so every instance starts with the same key, pins and
        /// flags, and receives the same OptionDefinitions collection object.
        /// </summary>
        public metadata()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                   ConstCommands, OptionDefinitions)
        {
        }

        #endregion

        #region Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "metadata";
        private const string ConstDescription = "Manipulate video frame metadata";
        /// <summary>
        /// The input and output pins both take AllColorFormats, so neither side of this filter
        /// narrows the accepted pixel formats.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, AllColorFormats)
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, AllColorFormats)
        };
        /// <summary>
        /// The three bools are passed to the base as slice threading, timeline and commands, in
        /// that order; since all three have the same type, swapping their positions in the
        /// constructor call would still compile.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        /// <summary>
        /// Seven definitions whose names ("mode", "key", "value", "function", "expr", "file",
        /// "direct") must equal the indexer keys the properties use, or a property and its
        /// definition refer to different options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("mode", "set a mode of operation", 0,
                              AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 4,
                              null, new EnumValueCollection
                              {
                                  { 0, "select", "select frame", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                                  { 1, "add", "add new metadata", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                                  { 2, "modify", "modify metadata", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                                  { 3, "delete", "delete metadata", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                                  { 4, "print", "print metadata", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                              }),
            new OptionDefString("key", "set metadata key", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString("value", "set metadata value", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefEnum("function", "function for comparing values", 0,
                              AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 6,
                              null, new EnumValueCollection
                              {
                                  { 0, "same_str", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                                  { 1, "starts_with", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                                  { 2, "less", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                                  { 3, "equal", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                                  { 4, "greater", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                                  { 5, "expr", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                                  { 6, "ends_with", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                              }),
            new OptionDefString("expr", "set expression for expr function", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefFilePath("file", "set file where to print metadata information", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefBool("direct", "reduce buffering when printing to user-set file or pipe", false, "False", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        };

        #endregion

        #region Properties

        #region mode

        /// <summary>
        /// The members 0 to 4 mirror the "mode" EnumValueCollection, whose bounds after the flags
        /// are also 0 and 4. The getter casts the stored int without checking it, so a stored 7
        /// reads back as (modeEnum)7 rather than null or an error.
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// Value 0 is both the first member and the 0 passed as the definition's default, so an
            /// unchanged mode selects frames.
            /// </summary>
            [Description("Select frame")]select = 0,
            [Description("Add new metadata")]add = 1,
            [Description("Modify metadata")]modify = 2,
            [Description("Delete metadata")]delete = 3,
            /// <summary>
            /// Print pairs with the "file" and "direct" options, which describe where printed
            /// metadata goes and how it is buffered.
            /// </summary>
            [Description("Print metadata")]print = 4,
        }
        /// <summary>
        /// Set a mode of operation
        /// </summary>
        [Description("Set a mode of operation")][DefaultValue(0)]
        public modeEnum? mode { get => (modeEnum?)Options.Int["mode"]; set => Options.Int["mode"] = (int?)value; }

        #endregion

        #region key

        /// <summary>
        /// Set metadata key
        /// </summary>
        [Description("Set metadata key")]
        public string key { get => Options.String["key"]; set => Options.String["key"] = value; }

        #endregion

        #region value

        /// <summary>
        /// Set metadata value
        /// </summary>
        [Description("Set metadata value")]
        public string value { get => Options.String["value"]; set => Options.String["value"] = value; }

        #endregion

        #region function

        /// <summary>
        /// The members 0 to 6 follow the "function" collection and its 0 to 6 bounds. Its entries
        /// carry null descriptions, so the only text for each comparison is in the Description
        /// attributes here.
        /// </summary>
        public enum functionEnum
        {
            /// <summary>
            /// Value 0 matches the 0 given as the definition's default and the DefaultValue(0) on
            /// the property.
            /// </summary>
            [Description("The same_str value")]same_str = 0,
            [Description("The starts_with value")]starts_with = 1,
            [Description("The less value")]less = 2,
            [Description("The equal value")]equal = 3,
            [Description("The greater value")]greater = 4,
            /// <summary>
            /// Selecting expr (5) is what the separate "expr" string option describes: its
            /// definition text calls it the expression for the expr function.
            /// </summary>
            [Description("The expr value")]expr = 5,
            [Description("The ends_with value")]ends_with = 6,
        }
        /// <summary>
        /// Function for comparing values
        /// </summary>
        [Description("Function for comparing values")][DefaultValue(0)]
        public functionEnum? function { get => (functionEnum?)Options.Int["function"]; set => Options.Int["function"] = (int?)value; }

        #endregion

        #region expr

        /// <summary>
        /// Set expression for expr function
        /// </summary>
        [Description("Set expression for expr function")]
        public string expr { get => Options.String["expr"]; set => Options.String["expr"] = value; }

        #endregion

        #region file

        /// <summary>
        /// Set file where to print metadata information
        /// </summary>
        [Description("Set file where to print metadata information")]
        public string file { get => Options.FilePath["file"]; set => Options.FilePath["file"] = value; }

        #endregion

        #region direct

        /// <summary>
        /// Reduce buffering when printing to user-set file or pipe
        /// </summary>
        [Description("Reduce buffering when printing to user-set file or pipe")][DefaultValue(false)]
        public bool? direct { get => Options.Bool["direct"]; set => Options.Bool["direct"] = value; }

        #endregion

        #endregion
    }
}
