/*
 * Declares the wavelet denoise filter "owdenoise" for the filter model, with one default video
 * input and output pin and a three-entry option table passed to VideoFilterBase. Five nullable
 * properties expose the options through typed Options lookups. Two of them, ls and cs, use the
 * names recorded as OldFfmpegOptionName on the strength definitions, and they read their own keys
 * rather than the new ones.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Denoise using wavelets
    /// </summary>
    [System.Serializable()]
    public sealed class owdenoise : VideoFilterBase
    {
        #region 'Definition properties'

        /// <summary>
        /// Shared by all three definitions, so every option is flagged as a video filtering
        /// parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "owdenoise";
        private const string ConstDescription = "Denoise using wavelets";

        /// <summary>
        /// One shared default video pin in and one out. No color formats are listed, unlike the
        /// OpenCL pad filter.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin(KeyDefault)
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin(KeyDefault)
        };

        private const bool ConstSliceThreading = false;
        /// <summary>
        /// This filter declares timeline support, while slice threading and commands stay off. The
        /// order matches the base constructor arguments.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public owdenoise() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        #endregion

        /// <summary>
        /// luma_strength and chroma_strength default to 1.0 and keep their old names "ls" and "cs"
        /// as metadata. The depth entry has an empty description string, so the Description
        /// attribute on its property is the only descriptive text for it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("depth", "", 8, ConstFlags1),
            new OptionDefDouble("luma_strength", "set luma strength", 1.0, ConstFlags1) { OldFfmpegOptionName = "ls" },
            new OptionDefDouble("chroma_strength", "set chroma strength", 1.0, ConstFlags1) { OldFfmpegOptionName = "cs" }
        };

        /// <summary>
        /// Set depth
        /// </summary>
        [Description("Set depth")]
        [DefaultValue(8)]
        public int? depth { get { return Options.Int["depth"]; } set { Options.Int["depth"] = value; } }

        /// <summary>
        /// Set luma strength
        /// </summary>
        [Description("Set luma strength")]
        [DefaultValue(1.0)]
        public double? luma_strength { get { return Options.Double["luma_strength"]; } set { Options.Double["luma_strength"] = value; } }

        /// <summary>
        /// Set luma strength
        /// </summary>
        [Description("Set luma strength")]
        [DefaultValue(1.0)]
        public double? ls { get { return Options.Double["ls"]; } set { Options.Double["ls"] = value; } }

        /// <summary>
        /// Set chroma strength
        /// </summary>
        [Description("Set chroma strength")]
        [DefaultValue(1.0)]
        public double? chroma_strength { get { return Options.Double["chroma_strength"]; } set { Options.Double["chroma_strength"] = value; } }

        /// <summary>
        /// Set chroma strength
        /// </summary>
        [Description("Set chroma strength")]
        [DefaultValue(1.0)]
        public double? cs { get { return Options.Double["cs"]; } set { Options.Double["cs"] = value; } }
    }
}
