/*
 * Describes an FFmpeg-style video filter for dynamic-range conversion by handing fixed metadata to
 * VideoFilterBase: the filter name, one input and one output pin, the threading, timeline and
 * command capabilities, and a static table of option definitions. Each instance is built from the
 * same static pin arrays and the same option table. The param, desat and peak properties are thin
 * wrappers that read and write the base class's Options.Double store under the same key strings
 * used in OptionDefinitions. The algorithm choice is defined as an enum option with values 0 to 6,
 * matching the nested tonemapEnum member for member.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Conversion to/from different dynamic ranges.
    /// </summary>
    [Serializable]
    public sealed class tonemap : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        /// <summary>
        /// Flags given to every value entry of the algorithm enum option; they are the same two
        /// flags the option definitions pass themselves.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Used as the name of the algorithm selection option in OptionDefinitions; the constructor
        /// passes the filter name as its own literal.
        /// </summary>
        private const string ConstKey = @"tonemap";
        private const string ConstDescription = @"Conversion to/from different dynamic ranges";
        /// <summary>
        /// The single input pin, index 0, accepts either rgb48 or rgba64 frames.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin(@"default", 0, new[] { Emby.Media.Model.Enums.ColorFormats.rgb48, Emby.Media.Model.Enums.ColorFormats.rgba64 }) };
        /// <summary>
        /// The output pin declares the same two formats as the input pin.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin(@"default", 0, new[] { Emby.Media.Model.Enums.ColorFormats.rgb48, Emby.Media.Model.Enums.ColorFormats.rgba64 }) };
        /// <summary>
        /// Slice threading is enabled for this filter, while the CUDA variant disables it.
        /// </summary>
        private const bool ConstSliceThreading = (bool)true;
        /// <summary>
        /// The filter reports no timeline support and no runtime commands to the base class.
        /// </summary>
        private const bool ConstTimeline = (bool)false;
        private const bool ConstCommands = (bool)false;
        
        /// <summary>
        /// Static fields and OptionDefinitions are set up before the first instance is created, so
        /// the base class always receives filled arrays and a filled definition table shared by
        /// every instance.
        /// </summary>
        public tonemap()
        :
                base("tonemap", "Conversion to/from different dynamic ranges", ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        
        /// <summary>
        /// tonemap option values.
        /// </summary>
        public enum tonemapEnum : int
        {
            /// <summary>
            /// The none value.
            /// </summary>
            [Description("The none value")]
            none = 0,
            /// <summary>
            /// The linear value.
            /// </summary>
            [Description("The linear value")]
            linear = 1,
            /// <summary>
            /// The gamma value.
            /// </summary>
            [Description("The gamma value")]
            gamma = 2,
            /// <summary>
            /// The clip value.
            /// </summary>
            [Description("The clip value")]
            clip = 3,
            /// <summary>
            /// The reinhard value.
            /// </summary>
            [Description("The reinhard value")]
            reinhard = 4,
            /// <summary>
            /// The hable value.
            /// </summary>
            [Description("The hable value")]
            hable = 5,
            /// <summary>
            /// The mobius value.
            /// </summary>
            [Description("The mobius value")]
            mobius = 6,
        }
        
        /// <summary>
        /// Defines the available options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefEnum(ConstKey, @"tonemap algorithm selection", (int?)0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, (int?)0, (int?)6, (Type)null, new EnumValueCollection
            {
                { 0, @"none", null, ConstFlags1 },
                { 1, @"linear", null, ConstFlags1 },
                { 2, @"gamma", null, ConstFlags1 },
                { 3, @"clip", null, ConstFlags1 },
                { 4, @"reinhard", null, ConstFlags1 },
                { 5, @"hable", null, ConstFlags1 },
                { 6, @"mobius", null, ConstFlags1 },
            }),
            new OptionDefDouble(@"param", @"tonemap parameter", (double?)null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, (double?)null, (double?)double.MaxValue),
            new OptionDefDouble(@"desat", @"desaturation strength", (double?)2, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, (double?)0D, (double?)double.MaxValue),
            new OptionDefDouble(@"peak", @"signal peak override", (double?)0D, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, (double?)0D, (double?)double.MaxValue),
        };
        
        /// <summary>
        /// Tonemap parameter.
        /// </summary>
        [Description(@"Tonemap parameter")]
        public double? param
        {
            // Uses the key "param", the same name as its OptionDefDouble entry, which has no
            // default, no minimum and double.MaxValue as its upper bound.
            get { return this.Options.Double[@"param"]; }
            // Storing null is allowed because the store is typed double?.
            set { this.Options.Double[@"param"] = value; }
        }
        
        /// <summary>
        /// Desaturation strength.
        /// </summary>
        [Description(@"Desaturation strength")]
        [DefaultValue(2)]
        public double? desat
        {
            // The matching definition has default 2 and minimum 0, and the DefaultValue(2)
            // attribute above repeats that default.
            get { return this.Options.Double[@"desat"]; }
            // Writes under the same key that the getter reads, so a value set here is returned
            // unchanged by the getter.
            set { this.Options.Double[@"desat"] = value; }
        }
        
        /// <summary>
        /// Signal peak override.
        /// </summary>
        [Description(@"Signal peak override")]
        [DefaultValue(0)]
        public double? peak
        {
            // The matching definition sets both the default and the minimum to 0, with
            // double.MaxValue as the upper bound.
            get { return this.Options.Double[@"peak"]; }
            set { this.Options.Double[@"peak"] = value; }
        }
    }
}
