using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    ///     Adjust colors by mixing color channels.
    /// </summary>
    /// <remarks>
    ///     You can change individual red/green/blue/alpha color gains. "pc" means "preserve color"
    /// </remarks>
    [Serializable]
    public sealed class colorchannelmixer : VideoFilterBase
    {
        #region Nested...

        /// <summary>
        /// The pc property stores this enum as an int, so declaration order sets the value sent:
        /// none 0, lum 1, max 2, avg 3, sum 4, nrm 5, pwr 6. Reordering or inserting members
        /// changes which mode is chosen.
        /// </summary>
        public enum pcEnum
        {
            /// <summary>
            /// none must stay first because the [DefaultValue(0)] on pc refers to it.
            /// </summary>
            [Description("Disabled")]
            none,

            [Description("Luminance")]
            lum,

            [Description("Max")]
            max,

            [Description("Average")]
            avg,

            [Description("Sum")]
            sum,

            [Description("Norm")]
            nrm,

            [Description("Power")]
            pwr
        }

        #endregion

        /// <summary>
        ///     AvOptionFlags flags
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filter;

        /// <summary>
        ///     Filter ffmpeg key
        /// </summary>
        private const string ConstKey = "colorchannelmixer";

        /// <summary>
        ///     Filter ffmpeg description
        /// </summary>
        private const string ConstDescription = "Adjust colors by mixing color channels";

        /// <summary>
        ///     Defined filter inputs
        /// </summary>
        private static readonly InputPin[] ConstInputs = {
            new VideoPin(MediaType.Video)
        };

        /// <summary>
        ///     Defined filter outputs
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = {
            new VideoPin(MediaType.Video)
        };

        /// <summary>
        ///     filter supports slice threading
        /// </summary>
        private const bool ConstSliceThreading = true;

        /// <summary>
        ///     Filter supports timeline
        /// </summary>
        private const bool ConstTimeline = true;

        /// <summary>
        ///     Filter supports commands
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Every instance hands the same static pin arrays and the shared OptionDefinitions to the
        /// base, so neither may be altered for a single filter. Commands are off, so options are
        /// not changed through runtime commands.
        /// </summary>
        public colorchannelmixer()
            : base(
                ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands,
                OptionDefinitions)
        {
        }

        /// <summary>
        ///     Gets the definitions for options supported by this component
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        ///     Set the red gain for the red channel. (<c>double</c>)
        /// </summary>
        [Description("Set the red gain for the red channel")]
        [DefaultValue(1)]
        public double? rr
        {
            // Each output channel is a weighted sum of the four input channels; for red, out =
            // rr·R + rg·G + rb·B + ra·A. With rr 0.5, rg 0.5 and the rest 0, an input of R 200 and
            // G 100 gives red 150.
            get => Options.Double["rr"];
            // The quoted key, not the property name, selects the option, so renaming the property
            // leaves the key as it is. A null value is handed to Options unchanged.
            set => Options.Double["rr"] = value;
        }

        /// <summary>
        ///     Set the green gain for the red channel. (<c>double</c>)
        /// </summary>
        [Description("Set the green gain for the red channel")]
        [DefaultValue(0)]
        public double? rg
        {
            get => Options.Double["rg"];
            set => Options.Double["rg"] = value;
        }

        /// <summary>
        ///     Set the blue gain for the red channel. (<c>double</c>)
        /// </summary>
        [Description("Set the blue gain for the red channel")]
        [DefaultValue(0)]
        public double? rb
        {
            get => Options.Double["rb"];
            set => Options.Double["rb"] = value;
        }

        /// <summary>
        ///     Set the alpha gain for the red channel. (<c>double</c>)
        /// </summary>
        [Description("Set the alpha gain for the red channel")]
        [DefaultValue(0)]
        public double? ra
        {
            get => Options.Double["ra"];
            set => Options.Double["ra"] = value;
        }

        /// <summary>
        ///     Set the red gain for the green channel. (<c>double</c>)
        /// </summary>
        [Description("Set the red gain for the green channel")]
        [DefaultValue(0)]
        public double? gr
        {
            get => Options.Double["gr"];
            set => Options.Double["gr"] = value;
        }

        /// <summary>
        ///     Set the green gain for the green channel. (<c>double</c>)
        /// </summary>
        [Description("Set the green gain for the green channel")]
        [DefaultValue(1)]
        public double? gg
        {
            // With rr, gg, bb and aa at 1 and every cross gain at 0, the defaults form an identity
            // matrix, so a mixer with no options set leaves colours as they are.
            get => Options.Double["gg"];
            set => Options.Double["gg"] = value;
        }

        /// <summary>
        ///     Set the blue gain for the green channel. (<c>double</c>)
        /// </summary>
        [Description("Set the blue gain for the green channel")]
        [DefaultValue(0)]
        public double? gb
        {
            get => Options.Double["gb"];
            set => Options.Double["gb"] = value;
        }

        /// <summary>
        ///     Set the alpha gain for the green channel. (<c>double</c>)
        /// </summary>
        [Description("Set the alpha gain for the green channel")]
        [DefaultValue(0)]
        public double? ga
        {
            get => Options.Double["ga"];
            set => Options.Double["ga"] = value;
        }

        /// <summary>
        ///     Set the red gain for the blue channel. (<c>double</c>)
        /// </summary>
        [Description("Set the red gain for the blue channel")]
        [DefaultValue(0)]
        public double? br
        {
            get => Options.Double["br"];
            set => Options.Double["br"] = value;
        }

        /// <summary>
        ///     Set the green gain for the blue channel. (<c>double</c>)
        /// </summary>
        [Description("Set the green gain for the blue channel")]
        [DefaultValue(0)]
        public double? bg
        {
            get => Options.Double["bg"];
            set => Options.Double["bg"] = value;
        }

        /// <summary>
        ///     Set the blue gain for the blue channel. (<c>double</c>)
        /// </summary>
        [Description("Set the blue gain for the blue channel")]
        [DefaultValue(1)]
        public double? bb
        {
            get => Options.Double["bb"];
            set => Options.Double["bb"] = value;
        }

        /// <summary>
        ///     Set the alpha gain for the blue channel. (<c>double</c>)
        /// </summary>
        [Description("Set the alpha gain for the blue channel")]
        [DefaultValue(0)]
        public double? ba
        {
            get => Options.Double["ba"];
            set => Options.Double["ba"] = value;
        }

        /// <summary>
        ///     Set the red gain for the alpha channel. (<c>double</c>)
        /// </summary>
        [Description("Set the red gain for the alpha channel")]
        [DefaultValue(0)]
        public double? ar
        {
            get => Options.Double["ar"];
            set => Options.Double["ar"] = value;
        }

        /// <summary>
        ///     Set the green gain for the alpha channel. (<c>double</c>)
        /// </summary>
        [Description("Set the green gain for the alpha channel")]
        [DefaultValue(0)]
        public double? ag
        {
            get => Options.Double["ag"];
            set => Options.Double["ag"] = value;
        }

        /// <summary>
        ///     Set the blue gain for the alpha channel. (<c>double</c>)
        /// </summary>
        [Description("Set the blue gain for the alpha channel")]
        [DefaultValue(0)]
        public double? ab
        {
            get => Options.Double["ab"];
            set => Options.Double["ab"] = value;
        }

        /// <summary>
        ///     Set the alpha gain for the alpha channel. (<c>double</c>)
        /// </summary>
        [Description("Set the alpha gain for the alpha channel")]
        [DefaultValue(1)]
        public double? aa
        {
            // aa at 1 keeps alpha as is, while a nonzero ar, ag or ab mixes colour into
            // transparency.
            get => Options.Double["aa"];
            set => Options.Double["aa"] = value;
        }

        /// <summary>
        ///     Set the preserve color mode. [none,lum,max,avg,sum,nrm,pwr] default: none
        /// </summary>
        [Description("Set the preserve color mode")]
        [DefaultValue(0)]
        public pcEnum? pc
        {
            // Casting through int? keeps null as null. Any integer, including one outside 0 to 6,
            // casts to pcEnum without a check.
            get => (pcEnum?)Options.Int["pc"];
            set => Options.Int["pc"] = (int?)value;
        }

        /// <summary>
        ///     Set the preserve color amount. (<c>double</c>)
        /// </summary>
        [Description("Set the preserve color amount")]
        [DefaultValue(0)]
        public double? pa
        {
            get => Options.Double["pa"];
            set => Options.Double["pa"] = value;
        }
    }
}
