/*
 * Describes a filter that draws a subtitle stream onto video. Input 0 is video, input 1 is a
 * subtitle pin with no color format list, and the one output is video. Its six options are a
 * subset of the overlay filter's, with the same keys, defaults and enum values but without format
 * and alpha. The constructor passes the static definitions to the base class, and each property
 * reads or writes one keyed entry in the inherited Options store.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Overlay graphical subtitles on top of the input
    /// </summary>
    [Serializable]
    public sealed class overlaygraphicsubs : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        public overlaygraphicsubs()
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
        const string ConstKey = "overlaygraphicsubs";
        const string ConstDescription = "Overlay graphical subtitles on top of the input";
        /// <summary>
        /// The second pin is a SubtitleInputPin, so the source drawn on top here is a subtitle
        /// stream rather than video. Its index of 1 follows the main video pin.
        /// </summary>
        static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("main", 0, AllColorFormats), new SubtitleInputPin("overlay", 1) };
        static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// Slice threading, timeline and commands are all declared off, unlike overlay, which
        /// declares slice threading.
        /// </summary>
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        /// <summary>Filter option definitions for <see cref="overlaygraphicsubs"/>.</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("x", "Set the x expression", null, ConstFlags1),
            new OptionDefString("y", "Set the y expression", null, ConstFlags1),
            new OptionDefInt("eof_action", "Action to take when encountering EOF from secondary input", 0, ConstFlags1),
            new OptionDefInt("eval", "Specify when to evaluate expressions", 1, ConstFlags1),
            new OptionDefBool("shortest", "Force termination when the shortest input terminates", false, ConstFlags1),
            new OptionDefBool("repeatlast", "Repeat overlay of the last overlay frame", true, ConstFlags1)
        };


        /// <summary>
        /// The position expressions are strings and default to null. They use the same keys, x and
        /// y, as in overlay.
        /// </summary>
        [Description("Set the x expression")]
        [DefaultValue(null)]
        public string x
        {
            get { return Options.String[@"x"]; }
            set { Options.String[@"x"] = value; }
        }
        [Description("Set the y expression")]
        [DefaultValue(null)]
        public string y
        {
            get { return Options.String[@"y"]; }
            set { Options.String[@"y"] = value; }
        }
        [Description("Action to take when encountering EOF from secondary input")]
        [DefaultValue(0)]
        public eof_actionEnum? eof_action
        {
            // This enum is nested in this class, so it is a different type from
            // overlay.eof_actionEnum even though the members and values match. A value of one type
            // cannot be assigned to the other without a cast.
            get { return (eof_actionEnum? )Options.Int[@"eof_action"]; }
            set { Options.Int[@"eof_action"] = (int? )value; }
        }
        public enum eof_actionEnum
        {
            [Description(@"Repeat the previous frame.")]
            repeat = 0,
            [Description(@"End both streams.")]
            endall = 1,
            [Description(@"Pass through the main input.")]
            pass = 2
        }
        [Description("Specify when to evaluate expressions")]
        [DefaultValue(1)]
        public evalEnum? eval
        {
            get { return (evalEnum? )Options.Int[@"eval"]; }
            set { Options.Int[@"eval"] = (int? )value; }
        }
        public enum evalEnum
        {
            [Description(@"Eval expressions once during initialization")]
            init = 0,
            [Description(@"Eval expressions per-frame")]
            frame = 1
        }
        [Description("Force termination when the shortest input terminates")]
        [DefaultValue(false)]
        public bool? shortest
        {
            get { return Options.Bool[@"shortest"]; }
            set { Options.Bool[@"shortest"] = value; }
        }
        [Description("Repeat overlay of the last overlay frame")]
        [DefaultValue(true)]
        public bool? repeatlast
        {
            get { return Options.Bool[@"repeatlast"]; }
            set { Options.Bool[@"repeatlast"] = value; }
        }
    }
}
