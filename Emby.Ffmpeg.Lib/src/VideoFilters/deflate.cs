using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// ffmpeg deflate filter class
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed partial class deflate : VideoFilterBase
    {
        /// <summary>
        /// ConstFlags1 is declared here but is not referenced anywhere else in this part of the
        /// class.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "deflate";
        private const string ConstDescription = "Apply deflate effect";
        /// <summary>
        /// The pin arrays and OptionDefinitions are static, so every instance shares one set. The
        /// constructor passes them to the base class unchanged.
        /// </summary>
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="deflate"/> class.
        /// </summary>
        public deflate()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the available option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        /// <summary>
        /// Set threshold for 1st plane
        /// </summary>
        [Description("Set threshold for 1st plane")]
        [DefaultValue(65535)]
        public int? threshold0
        {
            // The property name doubles as the option key through nameof, so renaming threshold0
            // also renames the key its value is stored under.
            get => Options.Int[nameof(threshold0)];
            set => Options.Int[nameof(threshold0)] = value;
        }
        
        /// <summary>
        /// Set threshold for 2nd plane
        /// </summary>
        [Description("Set threshold for 2nd plane")]
        [DefaultValue(65535)]
        public int? threshold1
        {
            // DefaultValue is descriptive metadata only and does not assign anything. An unset
            // threshold stays whatever Options.Int returns for a missing key.
            get => Options.Int[nameof(threshold1)];
            set => Options.Int[nameof(threshold1)] = value;
        }
        
        /// <summary>
        /// Set threshold for 3rd plane
        /// </summary>
        [Description("Set threshold for 3rd plane")]
        [DefaultValue(65535)]
        public int? threshold2
        {
            get => Options.Int[nameof(threshold2)];
            set => Options.Int[nameof(threshold2)] = value;
        }
        
        /// <summary>
        /// Set threshold for 4th plane
        /// </summary>
        [Description("Set threshold for 4th plane")]
        [DefaultValue(65535)]
        public int? threshold3
        {
            get => Options.Int[nameof(threshold3)];
            set => Options.Int[nameof(threshold3)] = value;
        }
    }
}
