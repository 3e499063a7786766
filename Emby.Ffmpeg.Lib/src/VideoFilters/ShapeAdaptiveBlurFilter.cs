/*
 * Describes the shape adaptive blur video filter "sab" as a typed object. Static constants give
 * its key and description, one default video input pin and one default output pin over all color
 * formats, and capability flags; the constructor hands these, with the option table, to
 * VideoFilterBase. OptionDefinitions lists twelve float options, a long name and a short alias for
 * each of six settings, with luma defaults of 1 and chroma defaults of -0.9. Each property reads
 * and writes its own key in the inherited Options.Float store, so a long name and its alias are
 * two separate entries.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Static members such as OptionDefinitions and the pin arrays are not part of an instance's
    /// serialized data; only per-instance state goes with an object.
    /// </summary>
    [Serializable]
    public sealed class ShapeAdaptiveBlurFilter : VideoFilterBase
    {
        /// <summary>
        /// Every option in this filter uses this flag set, marking it as a video parameter used for
        /// filtering.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "sab";
        private const string ConstDescription = "Apply shape adaptive blur";
        /// <summary>
        /// A single input pin named default at index 0 that accepts every format in
        /// AllColorFormats; the array is static, so all instances pass the same one to the base.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// The output pin mirrors the input: one pin named default at index 0 over AllColorFormats.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// These three flags go to the base constructor: slice threading off, timeline support on,
        /// runtime commands off.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// The key and description are passed as literals that equal ConstKey and ConstDescription,
        /// so editing a constant alone does not change what the base receives.
        /// </summary>
        public ShapeAdaptiveBlurFilter() : base("sab", "Apply shape adaptive blur", ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>
        /// Entries come in pairs, long name then short alias, and the third argument is the
        /// default; the DefaultValue attributes on the properties repeat these numbers, so a
        /// changed default must be edited in both places to stay consistent.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(new OptionDefBase[]
        {
            new OptionDefFloat("luma_radius", "set luma radius", 1, ConstFlags1),
            new OptionDefFloat("lr", "set luma radius", 1, ConstFlags1),
            new OptionDefFloat("luma_pre_filter_radius", "set luma pre-filter radius", 1, ConstFlags1),
            new OptionDefFloat("lpfr", "set luma pre-filter radius", 1, ConstFlags1),
            new OptionDefFloat("luma_strength", "set luma strength", 1, ConstFlags1),
            new OptionDefFloat("ls", "set luma strength", 1, ConstFlags1),
            new OptionDefFloat("chroma_radius", "set chroma radius", -0.9, ConstFlags1),
            new OptionDefFloat("cr", "set chroma radius", -0.9, ConstFlags1),
            new OptionDefFloat("chroma_pre_filter_radius", "set chroma pre-filter radius", -0.9, ConstFlags1),
            new OptionDefFloat("cpfr", "set chroma pre-filter radius", -0.9, ConstFlags1),
            new OptionDefFloat("chroma_strength", "set chroma strength", -0.9, ConstFlags1),
            new OptionDefFloat("cs", "set chroma strength", -0.9, ConstFlags1),
        });

        #region Properties
        /// <summary>
        /// set luma radius
        /// </summary>
        [DefaultValue(1)]
        [Description("Set luma radius")]
        public float? luma_radius
        {
            // The nullable float lets null pass through in both directions; the getter returns
            // whatever Options.Float holds under luma_radius.
            get => this.Options.Float["luma_radius"];
            set => this.Options.Float["luma_radius"] = value;
        }

        /// <summary>
        /// set luma radius
        /// </summary>
        [DefaultValue(1)]
        [Description("Set luma radius")]
        public float? LumaRadiusAlias
        {
            // Backed by the key lr, not luma_radius; this class does nothing to keep the two keys
            // in step.
            get => this.Options.Float["lr"];
            set => this.Options.Float["lr"] = value;
        }

        /// <summary>
        /// set luma pre-filter radius
        /// </summary>
        [DefaultValue(1)]
        [Description("Set luma pre-filter radius")]
        public float? luma_pre_filter_radius
        {
            // Uses its own key, luma_pre_filter_radius, with the same default of 1 as the other
            // luma settings.
            get => this.Options.Float["luma_pre_filter_radius"];
            set => this.Options.Float["luma_pre_filter_radius"] = value;
        }

        /// <summary>
        /// set luma pre-filter radius
        /// </summary>
        [DefaultValue(1)]
        [Description("Set luma pre-filter radius")]
        public float? LumaPreFilterRadiusAlias
        {
            // Alias key lpfr is stored apart from luma_pre_filter_radius.
            get => this.Options.Float["lpfr"];
            set => this.Options.Float["lpfr"] = value;
        }

        /// <summary>
        /// set luma strength
        /// </summary>
        [DefaultValue(1)]
        [Description("Set luma strength")]
        public float? luma_strength
        {
            // Reads and writes the luma_strength entry directly, default 1.
            get => this.Options.Float["luma_strength"];
            set => this.Options.Float["luma_strength"] = value;
        }

        /// <summary>
        /// set luma strength
        /// </summary>
        [DefaultValue(1)]
        [Description("Set luma strength")]
        public float? LumaStrengthAlias
        {
            // Alias key ls, held separately from luma_strength.
            get => this.Options.Float["ls"];
            set => this.Options.Float["ls"] = value;
        }

        /// <summary>
        /// set chroma radius
        /// </summary>
        [DefaultValue(-0.9)]
        [Description("Set chroma radius")]
        public float? chroma_radius
        {
            // The chroma settings default to -0.9 in both the table and the attribute, unlike the
            // luma defaults of 1.
            get => this.Options.Float["chroma_radius"];
            set => this.Options.Float["chroma_radius"] = value;
        }

        /// <summary>
        /// set chroma radius
        /// </summary>
        [DefaultValue(-0.9)]
        [Description("Set chroma radius")]
        public float? ChromaRadiusAlias
        {
            // Alias key cr, stored apart from chroma_radius.
            get => this.Options.Float["cr"];
            set => this.Options.Float["cr"] = value;
        }

        /// <summary>
        /// set chroma pre-filter radius
        /// </summary>
        [DefaultValue(-0.9)]
        [Description("Set chroma pre-filter radius")]
        public float? chroma_pre_filter_radius
        {
            // Reads and writes chroma_pre_filter_radius, default -0.9.
            get => this.Options.Float["chroma_pre_filter_radius"];
            set => this.Options.Float["chroma_pre_filter_radius"] = value;
        }

        /// <summary>
        /// set chroma pre-filter radius
        /// </summary>
        [DefaultValue(-0.9)]
        [Description("Set chroma pre-filter radius")]
        public float? ChromaPreFilterRadiusAlias
        {
            // Alias key cpfr, kept separately from chroma_pre_filter_radius.
            get => this.Options.Float["cpfr"];
            set => this.Options.Float["cpfr"] = value;
        }

        /// <summary>
        /// set chroma strength
        /// </summary>
        [DefaultValue(-0.9)]
        [Description("Set chroma strength")]
        public float? chroma_strength
        {
            // Reads and writes chroma_strength, default -0.9.
            get => this.Options.Float["chroma_strength"];
            set => this.Options.Float["chroma_strength"] = value;
        }

        /// <summary>
        /// set chroma strength
        /// </summary>
        [DefaultValue(-0.9)]
        [Description("Set chroma strength")]
        public float? ChromaStrengthAlias
        {
            // Alias key cs, stored apart from chroma_strength, like every other alias in this
            // class.
            get => this.Options.Float["cs"];
            set => this.Options.Float["cs"] = value;
        }
        #endregion
    }
}
