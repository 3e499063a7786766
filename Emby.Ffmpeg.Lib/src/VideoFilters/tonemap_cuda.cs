/*
 * Describes a GPU tone-mapping filter by passing fixed metadata to VideoFilterBase: its name, a
 * single input and a single output pin limited to yuv420p10, disabled slice threading, timeline
 * and commands, and a static option table. The option table defines the algorithm as an enum
 * option with values 0 to 6, together with a free-text output format and two doubles. The public
 * properties map onto the base class's typed stores: tonemap goes through Options.Int and is
 * converted to and from tonemapEnum, format uses Options.String, and param and desat use
 * Options.Double. Each property uses the same key string as its definition, so values set through
 * a property line up with that definition.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// GPU accelerated HDR-to-SDR tone mapping.
    /// </summary>
    [Serializable]
    public sealed class tonemap_cuda : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        /// <summary>
        /// Flags attached to each value entry of the algorithm enum option.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Holds the filter name, the same text the constructor passes to the base class as a
        /// literal.
        /// </summary>
        private const string ConstKey = @"tonemap_cuda";
        private const string ConstDescription = @"GPU accelerated HDR-to-SDR tone mapping";
        /// <summary>
        /// Input is restricted to yuv420p10, unlike the CPU tonemap filter, which takes rgb48 or
        /// rgba64.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin(@"default", 0, new[] { Emby.Media.Model.Enums.ColorFormats.yuv420p10 }) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin(@"default", 0, new[] { Emby.Media.Model.Enums.ColorFormats.yuv420p10 }) };
        /// <summary>
        /// Slice threading is off here, while the CPU tonemap filter turns it on.
        /// </summary>
        private const bool ConstSliceThreading = (bool)false;
        /// <summary>
        /// Timeline and command support are both reported as absent.
        /// </summary>
        private const bool ConstTimeline = (bool)false;
        private const bool ConstCommands = (bool)false;
        
        /// <summary>
        /// Hands the shared static pins and OptionDefinitions to the base class; these are
        /// initialised before any instance exists.
        /// </summary>
        public tonemap_cuda()
        :
                base("tonemap_cuda", "GPU accelerated HDR-to-SDR tone mapping", ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        
        /// <summary>
        /// tonemap_cuda option values.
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
            new OptionDefEnum(@"tonemap", @"tonemap algorithm selection", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 6, null, new EnumValueCollection
            {
                { 0, @"none", null, ConstFlags1 },
                { 1, @"linear", null, ConstFlags1 },
                { 2, @"gamma", null, ConstFlags1 },
                { 3, @"clip", null, ConstFlags1 },
                { 4, @"reinhard", null, ConstFlags1 },
                { 5, @"hable", null, ConstFlags1 },
                { 6, @"mobius", null, ConstFlags1 },
            }),
            new OptionDefString(@"format", @"Output format", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefDouble(@"param", @"tonemap parameter", 0D, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0D, double.MaxValue),
            new OptionDefDouble(@"desat", @"desaturation parameter", 0.5D, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0D, double.MaxValue),
        };
        
        /// <summary>
        /// Tonemap algorithm selection.
        /// </summary>
        [Description(@"Tonemap algorithm selection")]
        [DefaultValue(0)]
        public tonemapEnum? tonemap
        {
            // An unset slot returns null, and a stored int is cast to the enum; for example a
            // stored 5 comes back as tonemapEnum.hable. The definition's range of 0 to 6 covers
            // the enum's seven members.
            get { var val = this.Options.Int[@"tonemap"]; if (!val.HasValue) return null; else return (tonemapEnum)val.GetValueOrDefault(); }
            // The nullable enum is cast to int?, so null stays null, and mobius, for example, is
            // stored as 6.
            set { this.Options.Int[@"tonemap"] = (int?)value; }
        }
        
        /// <summary>
        /// Output format.
        /// </summary>
        [Description(@"Output format")]
        [DefaultValue(null)]
        public string format
        {
            // Free-text option with no default and no range, read from the String store.
            get { return this.Options.String[@"format"]; }
            // Any string, including null, is stored as given.
            set { this.Options.String[@"format"] = value; }
        }
        
        /// <summary>
        /// Tonemap parameter.
        /// </summary>
        [Description(@"Tonemap parameter")]
        [DefaultValue(0)]
        public double? param
        {
            // Default and minimum are both 0 in the definition, and the DefaultValue(0) attribute
            // matches the default.
            get { return this.Options.Double[@"param"]; }
            // Written under the "param" key that the getter reads.
            set { this.Options.Double[@"param"] = value; }
        }
        
        /// <summary>
        /// Desaturation parameter.
        /// </summary>
        [Description(@"Desaturation parameter")]
        [DefaultValue(0.5D)]
        public double? desat
        {
            // The definition's default is 0.5 with minimum 0, lower than the CPU tonemap filter's
            // desat default of 2.
            get { return this.Options.Double[@"desat"]; }
            // Written under the "desat" key that the getter reads.
            set { this.Options.Double[@"desat"] = value; }
        }
    }
}
