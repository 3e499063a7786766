/*
 * Describes the FFmpeg minterpolate filter, a frame rate converter using motion interpolation,
 * with one video input and one output. The key, pins and flags go to VideoFilterBase as constants.
 * OptionDefinitions is empty, so every property reaches its value only by name through the Options
 * indexers: VideoRate for fps, Double for scd_threshold and Int for the rest. The defaults appear
 * only in the DefaultValue attributes. Enum-backed properties store the enum's int and cast it
 * back on read, so the member numbers must match the values the filter expects.
 */
#region

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Types;
using System.ComponentModel;

#endregion

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Sealed, with no fields of its own; each property forwards to an Options entry whose key
    /// equals the property name.
    /// </summary>
    [Serializable]
    public sealed class minterpolate : VideoFilterBase
    {
        #region Constuctors

        /// <summary>
        /// Every instance is built from the same static values, including the same empty
        /// OptionDefinitions collection.
        /// </summary>
        public minterpolate()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                   ConstCommands, OptionDefinitions)
        {
        }

        #endregion

        #region Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "minterpolate";
        private const string ConstDescription = "Frame rate conversion using Motion Interpolation";
        /// <summary>
        /// The single input and single output pins both accept AllColorFormats.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, AllColorFormats)
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, AllColorFormats)
        };
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Unlike the other filters here, timeline is false. The flags are passed positionally as
        /// slice threading, timeline and commands.
        /// </summary>
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        /// <summary>
        /// No definitions are declared, so nothing here ties the option names used below to a type,
        /// range or default.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        #endregion

        #region Properties

        #region fps
        /// <summary>
        /// Output's frame rate
        /// </summary>
        [Description("Output's frame rate")][DefaultValue(null)]
        public Rational? fps { get => Options.VideoRate["fps"]; set => Options.VideoRate["fps"] = value; }

        #endregion

        #region mi_mode

        /// <summary>
        /// The getter casts whatever int is stored, so an out-of-range number reads back as an
        /// undefined member rather than failing; DefaultValue(2) corresponds to mci.
        /// </summary>
        public enum mi_modeEnum
        {
            [Description("Duplicate frames")]dup = 0,
            [Description("Blend frames")]blend = 1,
            [Description("Motion compensated interpolation")]mci = 2,
        }
        /// <summary>
        /// Motion interpolation mode
        /// </summary>
        [Description("Motion interpolation mode")][DefaultValue(2)]
        public mi_modeEnum? mi_mode { get => (mi_modeEnum?)Options.Int["mi_mode"]; set => Options.Int["mi_mode"] = (int?)value; }

        #endregion

        #region mc_mode

        /// <summary>
        /// The two compensation modes are 0 and 1; DefaultValue(0) on the property corresponds to
        /// obmc.
        /// </summary>
        public enum mc_modeEnum
        {
            [Description("Overlapped block motion compensation")]obmc = 0,
            [Description("Adaptive overlapped block motion compensation")]aobmc = 1,
        }
        /// <summary>
        /// Motion compensation mode
        /// </summary>
        [Description("Motion compensation mode")][DefaultValue(0)]
        public mc_modeEnum? mc_mode { get => (mc_modeEnum?)Options.Int["mc_mode"]; set => Options.Int["mc_mode"] = (int?)value; }

        #endregion

        #region me_mode

        /// <summary>
        /// DefaultValue(1) on the property corresponds to bilat, not to the first member.
        /// </summary>
        public enum me_modeEnum
        {
            [Description("Bidirectional motion estimation")]bidir = 0,
            [Description("Bilateral motion estimation")]bilat = 1,
        }
        /// <summary>
        /// Motion estimation mode
        /// </summary>
        [Description("Motion estimation mode")][DefaultValue(1)]
        public me_modeEnum? me_mode { get => (me_modeEnum?)Options.Int["me_mode"]; set => Options.Int["me_mode"] = (int?)value; }

        #endregion

        #region me

        /// <summary>
        /// The numbering starts at 1 and there is no zero member, so a stored 0 reads back as
        /// (meEnum)0. DefaultValue(8) corresponds to epzs.
        /// </summary>
        public enum meEnum
        {
            [Description("Exhaustive search")]esa = 1,
            [Description("Three step search")]tss = 2,
            [Description("Two dimensional logarithmic search")]tdls = 3,
            [Description("New three step search")]ntss = 4,
            [Description("Four step search")]fss = 5,
            [Description("Diamond search")]ds = 6,
            [Description("Hexagon-based search")]hexbs = 7,
            [Description("Enhanced predictive zonal search")]epzs = 8,
            [Description("Uneven multi-hexagon search")]umh = 9,
        }
        /// <summary>
        /// Motion estimation method
        /// </summary>
        [Description("Motion estimation method")][DefaultValue(8)]
        public meEnum? me { get => (meEnum?)Options.Int["me"]; set => Options.Int["me"] = (int?)value; }

        #endregion

        #region mb_size
        
        /// <summary>
        /// Macroblock size
        /// </summary>
        [Description("Macroblock size")][DefaultValue(16)]
        public int? mb_size { get => Options.Int["mb_size"]; set => Options.Int["mb_size"] = value; }

        #endregion

        #region search_param
        
        /// <summary>
        /// Search parameter
        /// </summary>
        [Description("Search parameter")][DefaultValue(32)]
        public int? search_param { get => Options.Int["search_param"]; set => Options.Int["search_param"] = value; }

        #endregion

        #region vsbmc
        
        /// <summary>
        /// Variable-size block motion compensation
        /// </summary>
        [Description("Variable-size block motion compensation")][DefaultValue(0)]
        public int? vsbmc { get => Options.Int["vsbmc"]; set => Options.Int["vsbmc"] = value; }

        #endregion

        #region scd

        /// <summary>
        /// Value 0 turns scene change detection off, and DefaultValue(1) corresponds to fdiff. The
        /// scd_threshold value is a separate Double entry.
        /// </summary>
        public enum scdEnum
        {
            [Description("Disable detection")]none = 0,
            [Description("Frame difference")]fdiff = 1,
        }
        /// <summary>
        /// Scene change detection method
        /// </summary>
        [Description("Scene change detection method")][DefaultValue(1)]
        public scdEnum? scd { get => (scdEnum?)Options.Int["scd"]; set => Options.Int["scd"] = (int?)value; }

        #endregion

        #region scd_threshold
        
        /// <summary>
        /// Scene change threshold
        /// </summary>
        [Description("Scene change threshold")][DefaultValue(10)]
        public double? scd_threshold { get => Options.Double["scd_threshold"]; set => Options.Double["scd_threshold"] = value; }

        #endregion

        #endregion
    }
}
