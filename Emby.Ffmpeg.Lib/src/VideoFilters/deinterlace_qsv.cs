/*
 * Describes the deinterlace_qsv video filter to the option model. A static constructor builds one
 * nv12 input pin, one nv12 output pin and a single enum option, and each instance hands these
 * shared objects to the base class. The mode property reads and writes the per-instance Options
 * store under the same nameof key that the definition registers, so the property and the
 * definition must keep the same name.
 */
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
    /// ffmpeg deinterlace_qsv filter class
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed class deinterlace_qsv : VideoFilterBase
    {
        /// <summary>
        /// These flags are applied to the option definition and to both of its enum values.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "deinterlace_qsv";
        private const string ConstDescription = "QuickSync video deinterlacing";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// Slice threading, timeline and command support are all declared off for this filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="deinterlace_qsv"/> class.
        /// </summary>
        public deinterlace_qsv()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the available option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        /// <summary>
        /// Runs once before the first instance is built, so the arrays and definitions passed to
        /// the base constructor are already filled.
        /// </summary>
        static deinterlace_qsv()
        {
            // The input and output pins each list nv12 as their only color format.
            ConstInputs = new InputPin[]
            {
                new VideoInputPin("default", 0, new ColorFormats[] { ColorFormats.nv12 })
            };
            ConstOutputs = new OutputPin[]
            {
                new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.nv12 })
            };
            OptionDefCollection definitions = new OptionDefCollection();
            // The default of 2 matches the DefaultValue attribute on mode, and the pair 1 and 2
            // after the flags spans the two listed values, bob and advanced.
            definitions.Add(new OptionDefEnum(nameof(mode), "set deinterlace mode", 2, ConstFlags1, 1, 2, null, 
                new EnumValueCollection 
                { 
                    {1, nameof(modeEnum.bob), "bob algorithm", ConstFlags1},
                    {2, nameof(modeEnum.advanced), "Motion adaptive algorithm", ConstFlags1},
                }
            ));
            OptionDefinitions = definitions;
        }
        /// <summary>
        /// Set deinterlace mode
        /// </summary>
        [Description("Set deinterlace mode")]
        [DefaultValue(2)]
        public modeEnum? mode
        {
            get
            {
                var enumValue = Options.Int[nameof(mode)];
                // A missing entry stays null; any other stored integer is cast without a check, so
                // a stored 3 would come back as an unnamed modeEnum value.
                return enumValue == null ? null : (modeEnum?) enumValue;
            }
            set => Options.Int[nameof(mode)] = (int?) value;
        }
        
        /// <summary>
        /// ffmpeg deinterlace_qsv mode enum
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// Bob algorithm
            /// </summary>
            [Description("Bob algorithm")]
            bob = 1,

            /// <summary>
            /// Motion adaptive algorithm
            /// </summary>
            [Description("Motion adaptive algorithm")]
            advanced = 2
        }
    }
}
