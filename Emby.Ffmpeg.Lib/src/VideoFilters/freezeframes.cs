/*
 * Describes the frame-freezing video filter, which takes two video inputs, source at index 0 and
 * replace at index 1, and yields one default output. The static definition table declares three
 * 64-bit integer options, first, last and replace, each with default 0 and range 0 to
 * long.MaxValue. Matching nullable long properties read and write these options in the inherited
 * Options store.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Freeze video frames
    /// </summary>
    [Serializable]
    [SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1313:Parameter names must begin with lower-case letter", Justification = "Parameter name maps to the mediainfo")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "double", Justification = "Parameter name maps to the mediainfo")]
    public sealed class freezeframes : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const string ConstKey = "freezeframes";
        private const string ConstDescription = "Freeze video frames";
        /// <summary>
        /// The input named replace is a pin, separate from the replace option below, which holds a
        /// frame number. The pin order fixes index 0 for source and index 1 for replace.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("source", 0, AllColorFormats), new VideoInputPin("replace", 1, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="freezeframes" /> class.
        /// </summary>
        public freezeframes()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt64("first", "set first frame to freeze", 0L, ConstFlags1, 0L, long.MaxValue),
            new OptionDefInt64("last", "set last frame to freeze", 0L, ConstFlags1, 0L, long.MaxValue),
            new OptionDefInt64("replace", "set frame to replace", 0L, ConstFlags1, 0L, long.MaxValue),
        };

        /// <summary>
        /// Gets or sets 'first'.
        /// set first frame to freeze
        /// </summary>
        [Description("Set first frame to freeze")]
        [DefaultValue(0)]
        public long? first
        {
            // Reads the 64-bit value under first. Frame numbers here are long rather than int, and
            // the definition table, not this accessor, declares the 0 to long.MaxValue range.
            get
            {
                return this.Options.Int64["first"];
            }

            set
            {
                this.Options.Int64["first"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'last'.
        /// set last frame to freeze
        /// </summary>
        [Description("Set last frame to freeze")]
        [DefaultValue(0)]
        public long? last
        {
            // Stores last under its own key. Nothing in this class compares it with first, so any
            // ordering between the two is left to whatever consumes the options.
            get
            {
                return this.Options.Int64["last"];
            }

            set
            {
                this.Options.Int64["last"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'replace'.
        /// set frame to replace
        /// </summary>
        [Description("Set frame to replace")]
        [DefaultValue(0)]
        public long? replace
        {
            // Holds the frame number under the replace option key, which is distinct from the
            // replace input pin; the definition sets its default to 0.
            get
            {
                return this.Options.Int64["replace"];
            }

            // Passes the value, null or not, to the Int64 store under replace.
            set
            {
                this.Options.Int64["replace"] = value;
            }
        }
    }
}
