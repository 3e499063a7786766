/*
 * Declares the asendcmd audio filter: one audio input pin and one audio output pin on
 * AllSampleFormats, with slice threading, timeline and commands off. Commands can be given inline
 * through commands or c, or by file through filename or f. Each property maps to its own key in
 * the inherited Options store.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System;
    using System.ComponentModel;

#pragma warning disable 1591
    [Serializable]
    public sealed class asendcmd : AudioFilterBase
    {
        /// <summary>
        /// Unlike the other filters here, the option flags include VideoParam as well as AudioParam
        /// and Filtering.
        /// </summary>
        const Model.Enums.AvOptionFlags ConstFlags1 = Model.Enums.AvOptionFlags.AudioParam | Model.Enums.AvOptionFlags.VideoParam | Model.Enums.AvOptionFlags.Filtering;
        const string ConstKey = "asendcmd";
        const string ConstDescription = "Send commands to filters";
        static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0, AllSampleFormats)};
        static readonly OutputPin[] ConstOutputs = { new AudioOutputPin("default", 0, AllSampleFormats)};
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        public asendcmd() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// filename is declared with OptionDefFilePath, while its short form f is a plain
        /// OptionDefString, so the two are held in different typed views of the option store.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("commands", "set commands", null, ConstFlags1),
            new OptionDefString("c", "set commands", null, ConstFlags1),
            new OptionDefFilePath("filename", "set commands file", null, ConstFlags1),
            new OptionDefString("f", "set commands file", null, ConstFlags1)
        };

        [Description("Set commands")]
        public string commands
        {
            get => Options.String["commands"];
            set => Options.String["commands"] = value;
        }

        [Description("Set commands")]
        public string c
        {
            get => Options.String["c"];
            set => Options.String["c"] = value;
        }

        [Description("Set commands file")]
        public string filename
        {
            // Reads through Options.FilePath to match the OptionDefFilePath definition, whereas f
            // below uses Options.String.
            get => Options.FilePath["filename"];
            set => Options.FilePath["filename"] = value;
        }

        [Description("Set commands file")]
        public string f
        {
            get => Options.String["f"];
            set => Options.String["f"] = value;
        }
    }
#pragma warning restore 1591
}
