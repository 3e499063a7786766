using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Ffmpeg.Model.Options.Utilities;
using Emby.Ffmpeg.Model.Utilities;

// ReSharper disable All
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Apply a Wavelet based Denoiser
    /// </summary>
    [System.Serializable]
    public sealed class vaguedenoiser : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Filter name as FFmpeg knows it. It is handed to the encoder as is, so it must match
        /// FFmpeg's spelling exactly.
        /// </summary>
        private const string ConstKey = "vaguedenoiser";
        private const string ConstDescription = "Apply a Wavelet based Denoiser";
        /// <summary>
        /// Exactly one video input and one video output.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new InputPin(MediaType.Video)
            {
                Name = "default",
                FilterThreading = true,
                DynamicTimeline = false,
                DynamicProcessing = false
            }
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new OutputPin(MediaType.Video)
            {
                Name = "default",
                SyncPoint = null
            }
        };

        /// <summary>
        /// Frames are filtered whole and never split into slices. Timeline support lets the filter
        /// be switched on and off by time. Runtime commands are not accepted.
        /// </summary>
        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="vaguedenoiser"/> class.
        /// </summary>
        public vaguedenoiser() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// ffmpeg "-help filter=vaguedenoiser" -hide_banner -v quiet
        /// </summary>
        public static OptionDefCollection OptionDefinitions 
        { 
            // Built once per type and shared by every instance, since the constructor passes this
            // same collection to the base class. Enum options are stored as ints, so the default 2
            // means garrote and 0 means universal, matching the DefaultValue attributes on the
            // properties. The planes range 0-15 spans four bits, one per plane: the default 15
            // (0b1111) filters all four planes, and 0 filters none. threshold is the only option
            // given no range here.
            get;
        } =
            new OptionDefinitionBuilder()
                .PrivateOption(new FloatOptionDef("threshold", "Set filtering strength", 2, ConstFlags1, null, null))
                .PrivateOption(new IntOptionDef("method", "Set filtering method", ((int)methodEnum.garrote), ConstFlags1, "methodEnum", null, Many2<methodEnum>()))
                .PrivateOption(new IntOptionDef("nsteps", "Set number of steps", 6, ConstFlags1, null, "Value is in this range: 1-32", Range1x32))
                .PrivateOption(new FloatOptionDef("percent", "Set percent of full denoising", 85, ConstFlags1, null, "Value is in this range: 0-100", Range0x100))
                .PrivateOption(new IntOptionDef("planes", "Set planes to filter", 15, ConstFlags1, null, "Value is in this range: 0-15", Range0x15))
                .PrivateOption(new IntOptionDef("type", "Set threshold type", ((int)typeEnum.universal), ConstFlags1, "typeEnum", null, Many2<typeEnum>()))
                .BuildOptions();

        /// <summary>
        /// Set filtering strength
        /// Default value: <b>2</b>
        /// <summary>
        [DefaultValue(2)]
        [Description("Set filtering strength")]
        public float? threshold { get => Options.Float["threshold"]; set => Options.Float["threshold"] = (value); }

        /// <summary>
        /// Set filtering method
        /// Default value: <b>garrote</b>
        /// <summary>
        [DefaultValue(2)]
        [Description("Set filtering method")]
        public methodEnum? method { get => (methodEnum?)Options.Int["method"]; set => Options.Int["method"] = (int?)(value); }

        /// <summary>
        /// These numbers are what the int option stores and sends to FFmpeg, so they must stay
        /// equal to FFmpeg's own values. The default 2 depends on garrote keeping its number.
        /// </summary>
        public enum methodEnum
        {
            /// <summary>Hard thresholding</summary>
            [Description("Hard thresholding")]
            hard = 0,
            /// <summary>Soft thresholding</summary>
            [Description("Soft thresholding")]
            soft = 1,
            /// <summary>Garrote thresholding</summary>
            [Description("Garrote thresholding")]
            garrote = 2
        }

        /// <summary>
        /// Set number of steps
        /// Default value: <b>6</b>
        /// Value is in this range: 1-32
        /// <summary>
        [DefaultValue(6)]
        [Description("Set number of steps")]
        public int? nsteps { get => Options.Int["nsteps"]; set => Options.Int["nsteps"] = (value); }

        /// <summary>
        /// Set percent of full denoising
        /// Default value: <b>85</b>
        /// Value is in this range: 0-100
        /// <summary>
        [DefaultValue(85)]
        [Description("Set percent of full denoising")]
        public float? percent { get => Options.Float["percent"]; set => Options.Float["percent"] = (value); }

        /// <summary>
        /// Set planes to filter
        /// Default value: <b>15</b>
        /// Value is in this range: 0-15
        /// <summary>
        [DefaultValue(15)]
        [Description("Set planes to filter")]
        public int? planes { get => Options.Int["planes"]; set => Options.Int["planes"] = (value); }

        /// <summary>
        /// Set threshold type
        /// Default value: <b>universal</b>
        /// <summary>
        [DefaultValue(0)]
        [Description("Set threshold type")]
        public typeEnum? type { get => (typeEnum?)Options.Int["type"]; set => Options.Int["type"] = (int?)(value); }

        /// <summary>
        /// Stored as ints like methodEnum, so the numbers must stay equal to FFmpeg's. The default
        /// 0 depends on universal keeping its number.
        /// </summary>
        public enum typeEnum
        {
            /// <summary>Universal (VisuShrink)</summary>
            [Description("Universal (VisuShrink)")]
            universal = 0,
            /// <summary>Bayes (BayesShrink)</summary>
            [Description("Bayes (BayesShrink)")]
            bayes = 1
        }
    }
}
