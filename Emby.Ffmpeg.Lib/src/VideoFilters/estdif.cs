/*
 * Describes the Edge Slope Tracing deinterlace filter for the filter graph model, with one yuv420p
 * video input and one yuv420p output. It supports slice threading and timeline but not runtime
 * commands. Four nested enums name the integer values of the mode, parity, deint and interp
 * options. The matching properties convert between those enums and the integer slots in the base
 * Options store. The remaining properties expose the search radii as ints and the matching costs
 * as floats, and every instance hands the static OptionDefinitions collection to VideoFilterBase
 * along with the constants above.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;
using static Emby.Ffmpeg.Model.Enums.AvOptionFlags;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class estdif : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = VideoParam | Filtering;
        private const string ConstKey = "estdif";
        private const string ConstDescription = "Apply Edge Slope Tracing deinterlace";

        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0, new ColorFormats[]{ColorFormats.yuv420p})
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0, new ColorFormats[]{ColorFormats.yuv420p})
        };

        /// <summary>
        /// Slice threading and timeline are enabled and commands are not; these values are passed
        /// unchanged to the base constructor.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Member values must equal the integers the option stores: frame is 0 and field is 1.
        /// </summary>
        public enum modeEnum
        {
            [Description("Send one frame for each frame")]
            frame = 0,
            [Description("Send one frame for each field")]
            field = 1,
        }

        public enum parityEnum
        {
            [Description("Assume top field first")]
            TopFieldFirst = 0,
            [Description("Assume bottom field first")]
            BottomFieldFirst = 1,
            /// <summary>
            /// auto uses -1 rather than the next free number, so the parity values span -1 to 1.
            /// </summary>
            [Description("Auto detect parity")]
            auto = -1,
        }

        public enum deintEnum
        {
            [Description("Deinterlace all frames")]
            all = 0,
            [Description("Only deinterlace frames marked as interlaced")]
            interlaced = 1,
        }

        public enum interpEnum
        {
            [Description("Two-point interpolation")]
            TwoPoint = 0,
            [Description("Four-point interpolation")]
            FourPoint = 1,
            [Description("Six-point interpolation")]
            SixPoint = 2,
        }

        public static OptionDefCollection OptionDefinitions { get; }

        public estdif() :
                base(
                    ConstKey,
                    ConstDescription,
                    ConstInputs,
                    ConstOutputs,
                    ConstSliceThreading,
                    ConstTimeline,
                    ConstCommands,
                    OptionDefinitions)
        {
        }

        /// <summary>
        /// Default 1 corresponds to modeEnum.field, one output frame for each field.
        /// </summary>
        [Description("Specify the mode")]
        [DefaultValue(1)]
        public estdif.modeEnum? Mode
        {
            // Casting int? to modeEnum? keeps null as null and passes any stored integer through
            // without a check, so a stored 5 reads back as an undefined modeEnum value instead of
            // failing.
            get { return (modeEnum?)Options.Int["mode"]; }
            set { Options.Int["mode"] = (int?)value; }
        }

        /// <summary>
        /// Default -1 corresponds to parityEnum.auto.
        /// </summary>
        [Description("Specify the assumed picture field parity")]
        [DefaultValue(-1)]
        public estdif.parityEnum? parity
        {
            get { return (parityEnum?)Options.Int["parity"]; }
            set { Options.Int["parity"] = (int?)value; }
        }

        [Description("Specify which frames to deinterlace")]
        [DefaultValue(0)]
        public estdif.deintEnum? deint
        {
            get { return (deintEnum?)Options.Int["deint"]; }
            set { Options.Int["deint"] = (int?)value; }
        }

        /// <summary>
        /// rslope and redge are plain ints without an enum, with defaults 1 and 2 given only by the
        /// DefaultValue attributes here.
        /// </summary>
        [Description("Specify the search radius for edge slope tracing")]
        [DefaultValue(1)]
        public int? rslope
        {
            get { return Options.Int["rslope"]; }
            set { Options.Int["rslope"] = value; }
        }

        [Description("Specify the search radius for best edge matching")]
        [DefaultValue(2)]
        public int? redge
        {
            get { return Options.Int["redge"]; }
            set { Options.Int["redge"] = value; }
        }

        /// <summary>
        /// The three costs are floats stored in Options.Float, not Options.Int, so they keep
        /// fractional defaults such as 0.5.
        /// </summary>
        [Description("Specify the edge cost for edge matching")]
        [DefaultValue(1)]
        public float? ecost
        {
            get { return Options.Float["ecost"]; }
            set { Options.Float["ecost"] = value; }
        }

        [Description("Specify the middle cost for edge matching")]
        [DefaultValue(0.5)]
        public float? mcost
        {
            get { return Options.Float["mcost"]; }
            set { Options.Float["mcost"] = value; }
        }

        [Description("Specify the distance cost for edge matching")]
        [DefaultValue(0.5)]
        public float? dcost
        {
            get { return Options.Float["dcost"]; }
            set { Options.Float["dcost"] = value; }
        }

        /// <summary>
        /// Default 1 is FourPoint; a stored 2 reads back as SixPoint through the same unchecked
        /// cast as Mode.
        /// </summary>
        [Description("Specify the type of interpolation")]
        [DefaultValue(1)]
        public estdif.interpEnum? interp
        {
            get { return (interpEnum?)Options.Int["interp"]; }
            set { Options.Int["interp"] = (int?)value; }
        }
    }
}
