/*
 * Describes the sendcmd filter, which sends commands to other filters, in its video form, with one
 * video input and one output. The constructor passes the fixed key, description, pins, capability
 * flags and static OptionDefinitions to VideoFilterBase. Commands can be given inline through
 * commands or c, or as a file through filename or f. Each property maps to its own key in the
 * inherited Options store.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    // @url: https://ffmpeg.org/ffmpeg-all.html#sendcmd_002c-asendcmd
    [Serializable]
    public sealed class sendcmd : VideoFilterBase
    {
        /// <summary>
        /// Includes AudioParam as well as VideoParam, the same set every option definition below
        /// uses.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const String ConstKey = "sendcmd";
        private const String ConstDescription = "Send commands to filters";

        private static readonly InputPin[] ConstInputs = new InputPin[] {
            new VideoInputPin(name: @"default", index: 0, colorFormats: AllColorFormats),
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[] {
            new VideoOutputPin(name: @"default", index: 0, colorFormats: AllColorFormats),
        };

        /// <summary>
        /// Slice threading, timeline and runtime command support are all switched off for this
        /// filter.
        /// </summary>
        private const Boolean ConstSliceThreading = false;
        private const Boolean ConstTimeline = false;
        private const Boolean ConstCommands = false;

        public sendcmd() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>
        /// filename is an OptionDefFilePath while f is an OptionDefString, so the two file options
        /// carry different definition types despite sharing a description.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefString(key: @"commands", description: @"set commands", defaultValue: null, flags: AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"c", description: @"set commands", defaultValue: null, flags: AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefFilePath(key: @"filename", description: @"set commands file", defaultValue: null, flags: AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefString(key: @"f", description: @"set commands file", defaultValue: null, flags: AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        };

        #region Options
        [Description(@"Set commands")]
        public String commands
        {
            // commands and c are separate keys, so setting one leaves the other unchanged.
            get => Options.String[@"commands"];
            set => Options.String[@"commands"] = value;
        }

        [Description(@"Set commands")]
        public String c
        {
            get => Options.String[@"c"];
            set => Options.String[@"c"] = value;
        }

        [Description(@"Set commands file")]
        public String filename
        {
            // Goes through Options.FilePath to match the OptionDefFilePath definition, whereas f
            // below goes through Options.String.
            get => Options.FilePath[@"filename"];
            set => Options.FilePath[@"filename"] = value;
        }

        [Description(@"Set commands file")]
        public String f
        {
            get => Options.String[@"f"];
            set => Options.String[@"f"] = value;
        }
        #endregion Options
    }
}
