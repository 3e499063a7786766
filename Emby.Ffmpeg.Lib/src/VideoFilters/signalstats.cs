/*
 * Describes the "signalstats" video filter to the rest of the library. The constructor passes the
 * base class a fixed key, a description, one video input pin and one video output pin, the
 * capability switches and the static option table. Typed properties then read and write the shared
 * Options store by the same string keys the table declares, so a key used in a property must match
 * an entry in the table. The stat option goes between its flags enum and a stored flag string
 * through FlagsConverter, while out casts its enum to and from the integer option.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class signalstats : Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        /// <summary>
        /// Every option definition in the table below carries these flags, which mark it as both a
        /// filtering option and a video option.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering |  AvOptionFlags.Video;
        private const string ConstKey = "signalstats";
        private const string ConstDescription = "Generate statistics from video analysis";
        /// <summary>
        /// The input pin and the output pin are both named "default" at index 0 and both accept the
        /// Yuv2 format family.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {new VideoInputPin("default", 0, ColorFormats.Yuv2)};
        private static readonly OutputPin[] ConstOutputs = {new VideoOutputPin("default", 0, ColorFormats.Yuv2)};
        /// <summary>
        /// The base class receives these capability switches: slice threading is on, while timeline
        /// support and runtime commands are off.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// OptionDefinitions is a static initializer, so it is already built before any instance
        /// reaches this base call.
        /// </summary>
        public signalstats() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFlags("stat", "Set statistics filters", 0, ConstFlags1, new[]
            {
                new OptionDefFlags.Item("none", "no flag is set"), 
                new OptionDefFlags.Item("tout", "analyze pixels for temporal outliers"), 
                new OptionDefFlags.Item("vrep", "analyze video lines for vertical line repetition"), 
                new OptionDefFlags.Item("brng", "analyze for pixels outside of broadcast range")
            }),
            new OptionDefInt("out", "Set video filter", -1, ConstFlags1, -1, 2, new[]
            {
                new OptionDefInt.Item((int) outEnum.tout, "tout", "highlight pixels that depict temporal outliers"), 
                new OptionDefInt.Item((int) outEnum.vrep, "vrep", "highlight video lines that depict vertical line repetition"), 
                new OptionDefInt.Item((int) outEnum.brng, "brng", "highlight pixels that are outside of broadcast range")
            }),
            new OptionDefColor("c", "Set highlight color", null, ConstFlags1, null),
            new OptionDefColor("color", "Set highlight color", null, ConstFlags1, null)
        };


        [Description("Set statistics filters")]
        [DefaultValue(null)]
        public statEnum? stat { get => FlagsConverter.ParseAsFlags<statEnum>(Options.Flags["stat"]); set => Options.Flags["stat"] = FlagsConverter.ToFlagsString(value); }


        [Description("Set video filter")]
        [DefaultValue(-1)]
        public outEnum? @out { get => (outEnum?)Options.Int["out"]; set => Options.Int["out"] = (int?)value; }


        [Description("Set highlight color")]
        [DefaultValue(null)]
        public string HighlightColorAlias { get => Options.Color["c"]; set => Options.Color["c"] = value; }


        [Description("Set highlight color")]
        [DefaultValue(null)]
        public string color { get => Options.Color["color"]; set => Options.Color["color"] = value; }


        // ReSharper disable once IdentifierTypo
        [Flags]
        public enum statEnum
        {
            [Description("No flag is set")]
            none = 0x00,
            [Description("Analyze pixels for temporal outliers")]
            tout = 0x01,
            [Description("Analyze video lines for vertical line repetition")]
            vrep = 0x02,
            [Description("Analyze for pixels outside of broadcast range")]
            brng = 0x04
        }


        /// <summary>
        /// These values match the integer items 0, 1 and 2 in the out definition. Unlike statEnum,
        /// this enum is not marked as flags, so it holds one choice rather than a combination.
        /// </summary>
        public enum outEnum
        {
            [Description("Highlight pixels that depict temporal outliers")]
            tout = 0,
            [Description("Highlight video lines that depict vertical line repetition")]
            vrep = 1,
            [Description("Highlight pixels that are outside of broadcast range")]
            brng = 2
        }
    }
}
