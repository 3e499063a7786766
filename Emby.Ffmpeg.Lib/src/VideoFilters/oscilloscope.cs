/*
 * Describes a video filter registered under the key oscilloscope, with one video input and one
 * video output. The constructor passes the static key, pin arrays, capability flags and the shared
 * OptionDefinitions collection to the base class. Each typed property then reads or writes one
 * named entry of the inherited Options store, through the Float, Int or Bool accessor that matches
 * its definition. Most property names differ from their option keys, so the string literal in each
 * accessor decides which option changes, and it must stay identical to the key in
 * OptionDefinitions.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// 2D Video Oscilloscope
    /// </summary>
    [Serializable]
    public sealed class oscilloscope : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        /// <summary>
        /// Every argument here is static and shared by all instances. Values a caller sets later go
        /// into the inherited Options store through the properties below.
        /// </summary>
        public oscilloscope()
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
        /// <summary>
        /// All thirteen option definitions use this same flag pair, so every option is marked as a
        /// video filtering parameter.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        const string ConstKey = "oscilloscope";
        const string ConstDescription = "2D Video Oscilloscope";
        /// <summary>
        /// There is a single video pin at index 0 on each side, and both take AllColorFormats, so
        /// the filter has no secondary input.
        /// </summary>
        static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, AllColorFormats) };
        static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// Slice threading and runtime commands are declared off, while timeline support is
        /// declared on.
        /// </summary>
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = true;
        const bool ConstCommands = false;

        /// <summary>Filter option definitions for <see cref="oscilloscope"/>.</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFloat("x", "Scope x position", 0.5, ConstFlags1),
            new OptionDefFloat("y", "Scope y position", 0.5, ConstFlags1),
            new OptionDefFloat("s", "Scope size", 0.8, ConstFlags1),
            new OptionDefFloat("t", "Scope tilt", 0.5, ConstFlags1),
            new OptionDefFloat("o", "Trace opacity", 0.8, ConstFlags1),
            new OptionDefFloat("tx", "Trace x position", 0.5, ConstFlags1),
            new OptionDefFloat("ty", "Trace y position", 0.9, ConstFlags1),
            new OptionDefFloat("tw", "Trace width", 0.8, ConstFlags1),
            new OptionDefFloat("th", "Trace height", 0.3, ConstFlags1),
            new OptionDefInt("c", "Components to trace", 7, ConstFlags1),
            new OptionDefBool("g", "Draw trace grid", true, ConstFlags1),
            new OptionDefBool("st", "Draw statistics", true, ConstFlags1),
            new OptionDefBool("sc", "Draw scope", true, ConstFlags1)
        };


        /// <summary>
        /// x and y reuse their option keys as property names. Each default is carried twice, once
        /// in the OptionDefFloat entry and once in this attribute, so a change to a default has to
        /// be made in both places.
        /// </summary>
        [Description("Set scope x position")]
        [DefaultValue(0.5D)]
        public float? x
        {
            get { return Options.Float[@"x"]; }
            set { Options.Float[@"x"] = value; }
        }
        [Description("Set scope y position")]
        [DefaultValue(0.5D)]
        public float? y
        {
            get { return Options.Float[@"y"]; }
            set { Options.Float[@"y"] = value; }
        }
        /// <summary>
        /// The value is stored under the one-letter key s, not under a name built from the
        /// property, so renaming the property leaves the option key unchanged.
        /// </summary>
        [Description("Set scope size")]
        [DefaultValue(0.8D)]
        public float? ScopeSize
        {
            get { return Options.Float[@"s"]; }
            set { Options.Float[@"s"] = value; }
        }
        [Description("Set scope tilt")]
        [DefaultValue(0.5D)]
        public float? ScopeTilt
        {
            get { return Options.Float[@"t"]; }
            set { Options.Float[@"t"] = value; }
        }
        [Description("Set trace opacity")]
        [DefaultValue(0.8D)]
        public float? TraceOpacity
        {
            get { return Options.Float[@"o"]; }
            set { Options.Float[@"o"] = value; }
        }
        /// <summary>
        /// The trace box options tx, ty, tw and th default to 0.5, 0.9, 0.8 and 0.3. They are
        /// separate from the scope placement, which x, y and s set.
        /// </summary>
        [Description("Set trace x position")]
        [DefaultValue(0.5D)]
        public float? TraceX
        {
            get { return Options.Float[@"tx"]; }
            set { Options.Float[@"tx"] = value; }
        }
        [Description("Set trace y position")]
        [DefaultValue(0.9D)]
        public float? TraceY
        {
            get { return Options.Float[@"ty"]; }
            set { Options.Float[@"ty"] = value; }
        }
        [Description("Set trace width")]
        [DefaultValue(0.8D)]
        public float? TraceWidth
        {
            get { return Options.Float[@"tw"]; }
            set { Options.Float[@"tw"] = value; }
        }
        [Description("Set trace height")]
        [DefaultValue(0.3D)]
        public float? TraceHeight
        {
            get { return Options.Float[@"th"]; }
            set { Options.Float[@"th"] = value; }
        }
        /// <summary>
        /// This is an int option under key c with a default of 7. The wrapper passes the number on
        /// as it is and does no range check.
        /// </summary>
        [Description("Set components to trace")]
        [DefaultValue(7)]
        public int? TraceComponents
        {
            get { return Options.Int[@"c"]; }
            set { Options.Int[@"c"] = value; }
        }
        /// <summary>
        /// The three draw switches map to keys g, st and sc through the Bool accessor, and all
        /// default to true in both the definitions and the attributes.
        /// </summary>
        [Description("Draw trace grid")]
        [DefaultValue(true)]
        public bool? DrawGrid
        {
            get { return Options.Bool[@"g"]; }
            set { Options.Bool[@"g"] = value; }
        }
        [Description("Draw statistics")]
        [DefaultValue(true)]
        public bool? DrawStatistics
        {
            get { return Options.Bool[@"st"]; }
            set { Options.Bool[@"st"] = value; }
        }
        [Description("Draw scope")]
        [DefaultValue(true)]
        public bool? DrawScope
        {
            get { return Options.Bool[@"sc"]; }
            set { Options.Bool[@"sc"] = value; }
        }
    }
}
