/*
 * Describes the overlay video filter, which combines a main video input at index 0 and an overlay
 * video input at index 1 into one video output. Its eight options are defined once in the static
 * OptionDefinitions collection. The constructor passes that collection to the base class together
 * with the key, pins and capability flags. Typed properties read and write the options by key
 * through the inherited Options store. Four options are enumerated and stored as integers, and
 * each nested enum converts to and from the stored int by a plain cast, so each enum member's
 * value must equal the integer the option expects.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Overlay a video source on top of the input
    /// </summary>
    [Serializable]
    public sealed class overlay : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        public overlay()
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
        const string ConstKey = "overlay";
        const string ConstDescription = "Overlay a video source on top of the input";
        /// <summary>
        /// The two inputs have distinct names and indexes, and both accept AllColorFormats, as does
        /// the single output.
        /// </summary>
        static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("main", 0, AllColorFormats), new VideoInputPin("overlay", 1, AllColorFormats) };
        static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// Unlike the two subtitle overlay filters, this filter declares slice threading, and it
        /// declares no timeline support.
        /// </summary>
        const bool ConstSliceThreading = true;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        /// <summary>Filter option definitions for <see cref="overlay"/>.</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("x", "Set the x expression", null, ConstFlags1),
            new OptionDefString("y", "Set the y expression", null, ConstFlags1),
            new OptionDefInt("eof_action", "Action to take when encountering EOF from secondary input", 0, ConstFlags1),
            new OptionDefInt("eval", "Specify when to evaluate expressions", 1, ConstFlags1),
            new OptionDefBool("shortest", "Force termination when the shortest input terminates", false, ConstFlags1),
            new OptionDefInt("format", "Set output format", 0, ConstFlags1),
            new OptionDefBool("repeatlast", "Repeat overlay of the last overlay frame", true, ConstFlags1),
            new OptionDefInt("alpha", "Alpha format", 0, ConstFlags1)
        };


        /// <summary>
        /// x and y hold expression text rather than numbers. Both default to null in the definition
        /// and in the attribute.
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
            // The nullable cast keeps null as null. An int with no matching member, such as 9,
            // still converts and comes back as an undeclared enum value.
            get { return (eof_actionEnum? )Options.Int[@"eof_action"]; }
            // For example, setting eof_action to pass stores the integer 2 under the key
            // eof_action.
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
        /// <summary>
        /// The default of 1 corresponds to evalEnum.frame, so by default the x and y expressions
        /// are evaluated per frame.
        /// </summary>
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
        [Description("Set output format")]
        [DefaultValue(0)]
        public formatEnum? format
        {
            // The default of 0 maps to formatEnum.yuv420, not to auto, which is 7.
            get { return (formatEnum? )Options.Int[@"format"]; }
            set { Options.Int[@"format"] = (int? )value; }
        }
        /// <summary>
        /// Each member has an explicit value, so reordering members leaves the stored integers
        /// unchanged. A new member needs its own unused number.
        /// </summary>
        public enum formatEnum
        {
            [Description(@"The yuv420 value")]
            yuv420 = 0,
            [Description(@"The yuv420p10 value")]
            yuv420p10 = 1,
            [Description(@"The yuv422 value")]
            yuv422 = 2,
            [Description(@"The yuv422p10 value")]
            yuv422p10 = 3,
            [Description(@"The yuv444 value")]
            yuv444 = 4,
            [Description(@"The rgb value")]
            rgb = 5,
            [Description(@"The gbrp value")]
            gbrp = 6,
            [Description(@"The auto value")]
            auto = 7
        }
        [Description("Repeat overlay of the last overlay frame")]
        [DefaultValue(true)]
        public bool? repeatlast
        {
            get { return Options.Bool[@"repeatlast"]; }
            set { Options.Bool[@"repeatlast"] = value; }
        }
        [Description("Alpha format")]
        [DefaultValue(0)]
        public alphaEnum? alpha
        {
            // The option is stored as an int, and the default of 0 is straight.
            get { return (alphaEnum? )Options.Int[@"alpha"]; }
            set { Options.Int[@"alpha"] = (int? )value; }
        }
        public enum alphaEnum
        {
            [Description(@"The straight value")]
            straight = 0,
            [Description(@"The premultiplied value")]
            premultiplied = 1
        }
    }
}
