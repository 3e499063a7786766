#pragma warning disable CS1591
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Class abitscope.
    /// </summary>

    [Serializable]
    public sealed class abitscope : AudioFilterBase
    {
        
        #region Constants

        /// <summary>
        /// Constant ConstFlags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// Base Key for this filter.
        /// </summary>
        private const string ConstKey = "abitscope";

        /// <summary>
        /// Constant ConstDescription
        /// </summary>
        private const string ConstDescription = "Convert input audio to audio bit scope video output";

        /// <summary>
        /// Constant ConstInputs
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0, new[] { SampleFormats.S16 }) };

        /// <summary>
        /// Constant ConstOutputs
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new[] { ColorFormats.rgb24 }) };
        /// <summary>
        /// Constant ConstSliceThreading
        /// </summary>
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Constant ConstTimeline
        /// </summary>
        private const bool ConstTimeline = false;

        /// <summary>
        /// Constant ConstCommands
        /// </summary>
        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="abitscope"/> class.
        /// </summary>
        public abitscope()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands, OptionDefinitions)
        { }

        #endregion


        #region Option Definitions

        /// <summary>
        /// Gets the option collection.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefVideoRate("rate", "set video rate", null, ConstFlags1),
            new OptionDefVideoRate("r", "set video rate", null, ConstFlags1),
            new OptionDefImageSize("size", "set video size", null, ConstFlags1),
            new OptionDefImageSize( "s", "set video size", null, ConstFlags1),
            new OptionDefString("colors", "set channels colors", null, ConstFlags1),
            new OptionDefEnum<modeEnum>("mode", "set output mode", modeEnum.bars, ConstFlags1),
            new OptionDefEnum<mEnum>("m", "set output mode", mEnum.bars, ConstFlags1)
        };

        #region Filter Properties

        /// <summary>
        /// Value for the rate option in the abitscope filter.
        /// (Set video rate)
        /// </summary>
        [DefaultValue(null)]
        [Description("Set video rate")]
        public Emby.Media.Model.Types.Rational? rate {
            // Read through VideoRate to match the OptionDefVideoRate definition. A null default
            // means no rate is set until one is assigned.
            get => Options.VideoRate["rate"];
            set => Options.VideoRate["rate"] = value;
            }

        /// <summary>
        /// Value for the r option in the abitscope filter.
        /// (Set video rate)
        /// </summary>
        [DefaultValue(null)]
        [Description("Set video rate")]
        public Emby.Media.Model.Types.Rational? RateAlias {
            // Reads only the "r" entry. Nothing in this class links "r" to "rate", so each can
            // hold its own value.
            get => Options.VideoRate["r"];
            set => Options.VideoRate["r"] = value;
            }

        /// <summary>
        /// Value for the size option in the abitscope filter.  
        /// (Set video size)
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? size
        {
            // Read through ImageSize to match OptionDefImageSize. The key must stay "size" exactly
            // as in the definitions.
            get => Options.ImageSize["size"];
            set => Options.ImageSize["size"] = value;
        }

        /// <summary>
        /// Value for the s option in the abitscope filter.  
        /// (Set video size)
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? SizeAlias
        {
            // Reads only the "s" entry, separate from "size". Setting one leaves the other as it
            // was.
            get => Options.ImageSize["s"];
            set => Options.ImageSize["s"] = value;
        }

        /// <summary>
        /// Value for the colors option in the abitscope filter.  
        /// (Set channels colors)
        /// </summary>
        [Description("Set channels colors")]
        [DefaultValue(null)]
        public string colors {
            // Kept as free text with a null default. This property does not parse or check the
            // colours; the string is passed on as given.
            get => Options.String["colors"];
            set => Options.String["colors"] = value;
            }

        /// <summary>
        /// Value for the mode option in the abitscope filter.  
        /// (Set output mode)
        /// <para>
        /// Default Value: bars
        /// </para>
        /// </summary>
        [DefaultValue(0)]
        [Description("Set output mode")]
        public modeEnum? OutputMode {
            // The option is stored as an integer, so the cast keeps null as null. Any other
            // integer, such as 2, becomes an unnamed modeEnum value rather than raising an
            // exception.
            get => (modeEnum?) Options.Int["mode"];
            // bars is written as 0 and trace as 1. Renumbering the enum changes what is stored,
            // and DefaultValue(0) stays equal to bars only while bars is 0.
            set => Options.Int["mode"] = (int?) value;
            }

        /// <summary>
        /// Value for the m option in the abitscope filter.  
        /// (Set output mode)
        /// <para>
        /// Default Value: bars
        /// </para>
        /// </summary>
        [DefaultValue(0)]
        [Description("Set output mode")]
        public mEnum? OutputModeAlias {
            // Works like OutputMode but uses the separate "m" key. mEnum must keep the same
            // numbers as modeEnum (bars 0, trace 1) for both keys to mean the same mode.
            get => (mEnum?) Options.Int["m"];
            // Only "m" is written here. A value set through OutputMode is not copied into this
            // entry, so the two can disagree.
            set => Options.Int["m"] = (int?) value;
            }

        #endregion

#region Option Enumerations

        /// <summary>
        /// An enumeration to select the output mode.
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// The bars value
            /// </summary>
            [Description("The bars value")]
            bars = 0, 
            /// <summary>
            /// The trace value
            /// </summary>
            [Description("The trace value")]
            trace = 1, 
        }

        /// <summary>
        /// An enumeration to select the output mode.
        /// </summary>
        public enum mEnum
        {
            /// <summary>
            /// The bars value
            /// </summary>
            [Description("The bars value")]
            bars = 0, 
            /// <summary>
            /// The trace value
            /// </summary>
            [Description("The trace value")]
            trace = 1, 
        }

#endregion
        #endregion
    }
}
#pragma warning restore CS1591
