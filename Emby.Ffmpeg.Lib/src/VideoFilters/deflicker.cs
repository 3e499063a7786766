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
    /// ffmpeg deflicker filter class
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed partial class deflicker : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "deflicker";
        private const string ConstDescription = "Remove temporal frame luminance variations";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// Slice threading, timeline and commands are all off here. deflate, by contrast, turns on
        /// the first two.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="deflicker"/> class.
        /// </summary>
        public deflicker()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the available option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        /// <summary>
        /// Set how many frames to use
        /// </summary>
        [Description("Set how many frames to use")]
        [DefaultValue(5)]
        public int? size
        {
            // size and s are stored under separate keys taken from their property names, so each
            // is read and written on its own. They share the same description and default of 5.
            get => Options.Int[nameof(size)];
            set => Options.Int[nameof(size)] = value;
        }
        
        /// <summary>
        /// Set how many frames to use
        /// </summary>
        [Description("Set how many frames to use")]
        [DefaultValue(5)]
        public int? s
        {
            // This is its own key. A value written to size is not read back through s from this
            // class.
            get => Options.Int[nameof(s)];
            set => Options.Int[nameof(s)] = value;
        }
        
        /// <summary>
        /// Set how to smooth luminance
        /// </summary>
        [Description("Set how to smooth luminance")]
        [DefaultValue(0)]
        public modeEnum? mode
        {
            get
            {
                // An unset option stays null instead of becoming a member. A non-null value is
                // cast without a check, so a stored 9 reads back as (modeEnum)9, which names no
                // member.
                var enumValue = Options.Int[nameof(mode)];
                return enumValue == null ? null : (modeEnum?) enumValue;
            }
            // A null enum becomes a null int. Any member is written as its number, e.g. median is
            // written as 6.
            set => Options.Int[nameof(mode)] = (int?) value;
        }
        
        /// <summary>
        /// Set how to smooth luminance
        /// </summary>
        [Description("Set how to smooth luminance")]
        [DefaultValue(0)]
        public mEnum? m
        {
            get
            {
                // This reads the same way as mode, but from the m key, so the two can hold
                // different values.
                var enumValue = Options.Int[nameof(m)];
                return enumValue == null ? null : (mEnum?) enumValue;
            }
            set => Options.Int[nameof(m)] = (int?) value;
        }
        
        /// <summary>
        /// Leave frames unchanged
        /// </summary>
        [Description("Leave frames unchanged")]
        [DefaultValue(false)]
        public bool? bypass
        {
            get => Options.Bool[nameof(bypass)];
            set => Options.Bool[nameof(bypass)] = value;
        }
        /// <summary>
        /// mEnum and modeEnum share names and numbers 0 to 6 but are distinct types. Moving a value
        /// between them needs a cast, which keeps only the number. Renumbering one without the
        /// other makes the same number mean different choices.
        /// </summary>
        public enum mEnum
        {
            /// <summary>
            /// Arithmetic mean
            /// </summary>
            [Description("Arithmetic mean")]
            am = 0,

            /// <summary>
            /// Geometric mean
            /// </summary>
            [Description("Geometric mean")]
            gm = 1,

            /// <summary>
            /// Harmonic mean
            /// </summary>
            [Description("Harmonic mean")]
            hm = 2,

            /// <summary>
            /// Quadratic mean
            /// </summary>
            [Description("Quadratic mean")]
            qm = 3,

            /// <summary>
            /// Cubic mean
            /// </summary>
            [Description("Cubic mean")]
            cm = 4,

            /// <summary>
            /// Power mean
            /// </summary>
            [Description("Power mean")]
            pm = 5,

            /// <summary>
            /// Median
            /// </summary>
            [Description("Median")]
            median = 6
        }

        public enum modeEnum
        {
            /// <summary>
            /// Arithmetic mean
            /// </summary>
            [Description("Arithmetic mean")]
            am = 0,

            /// <summary>
            /// Geometric mean
            /// </summary>
            [Description("Geometric mean")]
            gm = 1,

            /// <summary>
            /// Harmonic mean
            /// </summary>
            [Description("Harmonic mean")]
            hm = 2,

            /// <summary>
            /// Quadratic mean
            /// </summary>
            [Description("Quadratic mean")]
            qm = 3,

            /// <summary>
            /// Cubic mean
            /// </summary>
            [Description("Cubic mean")]
            cm = 4,

            /// <summary>
            /// Power mean
            /// </summary>
            [Description("Power mean")]
            pm = 5,

            /// <summary>
            /// Median
            /// </summary>
            [Description("Median")]
            median = 6
        }
    }
}
