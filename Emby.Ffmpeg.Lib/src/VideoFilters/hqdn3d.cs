/*
 * Describes the hqdn3d denoise filter to the option model. Constant metadata goes to the
 * VideoFilterBase constructor. Four nullable double properties read and write the filter's
 * strengths by name in the inherited Options store. Spatial and temporal strengths are kept
 * separately for luma and chroma, so one instance can carry up to four values.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    ///<summary>
    ///Originally from: https://ffmpeg.org/ffmpeg-all.html#hqdn3d
    ///Apply a High Quality 3D Denoiser
    ///</summary>
    [System.Serializable]
    public sealed class hqdn3d : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "hqdn3d";
        private const string ConstDescription = "Apply a High Quality 3D Denoiser";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// Slice threading and timeline support are reported as true and command support as false,
        /// and these go unchanged to the base constructor.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        ///<summary>
        ///Constructors
        ///</summary>
        public hqdn3d() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        ///<summary>
        ///FFmpeg Option Definitions
        ///</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        /// <summary>
        /// Each strength property uses its own name as the key into Options.Double, so renaming a
        /// property without its string key would split it from the stored option. The DefaultValue
        /// of 0 is attribute metadata only; the setter writes whatever value it is given.
        /// </summary>
        [System.ComponentModel.Description("Spatial luma strength")]
        [System.ComponentModel.DefaultValue(0)]
        public double? luma_spatial { get => Options.Double["luma_spatial"]; set => Options.Double["luma_spatial"] = value; }

        [System.ComponentModel.Description("Spatial chroma strength")]
        [System.ComponentModel.DefaultValue(0)]
        public double? chroma_spatial { get => Options.Double["chroma_spatial"]; set => Options.Double["chroma_spatial"] = value; }

        /// <summary>
        /// The temporal pair works like the spatial pair: luma_tmp and chroma_tmp map to keys of
        /// exactly the same spelling, abbreviation included.
        /// </summary>
        [System.ComponentModel.Description("Temporal luma strength")]
        [System.ComponentModel.DefaultValue(0)]
        public double? luma_tmp { get => Options.Double["luma_tmp"]; set => Options.Double["luma_tmp"] = value; }

        [System.ComponentModel.Description("Temporal chroma strength")]
        [System.ComponentModel.DefaultValue(0)]
        public double? chroma_tmp { get => Options.Double["chroma_tmp"]; set => Options.Double["chroma_tmp"] = value; }
    }
}
