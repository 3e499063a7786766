/*
 * Describes the mcdeint video filter to the rest of the library: its key, description, pins,
 * capability flags and the options it accepts. The static constructor builds the pin arrays and
 * the option definitions once, and every instance constructor hands those same shared objects to
 * VideoFilterBase. The typed properties then read and write values in the base Options store under
 * string keys that match the registered option names. The two nested enums give typed names to the
 * numbers registered for mode and parity.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    //https://ffmpeg.org/ffmpeg-filters.html#mcdeint
    /// <summary>
    /// Apply motion compensating deinterlacing
    /// </summary>
    [Serializable]
    public sealed class mcdeint : VideoFilterBase
    {
        #region Constants

        /// <summary>
        /// Key and description go unchanged to the base constructor as its first two arguments.
        /// </summary>
        private const string ConstKey = "mcdeint";
        private const string ConstDescription = "Apply motion compensating deinterlacing";
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// All three capability flags are false, so slice threading, timeline support and runtime
        /// commands are off; they are passed by position, so their order must match the base
        /// constructor's parameters.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion Constants

        #region Constructors

        /// <summary>
        /// Runs once, before the first instance is built, so the static pin arrays and
        /// OptionDefinitions are filled by the time the instance constructor reads them.
        /// </summary>
        static mcdeint()
        {
            // Input and output each list only yuv420p, so frames on both sides are limited to that
            // single format.
            ConstInputs = new InputPin[]
            {
                #region Planar
                new VideoInputPin("default", 0, new ColorFormats[]
                {
                    #region 4:2:0
                    ColorFormats.yuv420p,        // Yuv420p   8 bits, [YUV]       planar YUV 4:2:0, 12bpp, (1 Cr & Cb sample per 2x2 Y samples)

                    #endregion 4:2:0
                })
                #endregion
            };

            ConstOutputs = new OutputPin[]
            {
                #region Planar
                new VideoOutputPin("default", 0, new ColorFormats[]
                {
                    #region 4:2:0
                    ColorFormats.yuv420p,        // Yuv420p   8 bits, [YUV]       planar YUV 4:2:0, 12bpp, (1 Cr & Cb sample per 2x2 Y samples)

                    #endregion 4:2:0
                })
                #endregion
            };
            #region AVOptions

            OptionDefCollection optionDefinitions = new OptionDefCollection();

            //mode
            EnumValueCollection modeValues = new EnumValueCollection();
            // These numbers must stay equal to the modeEnum members; the definition below
            // registers range 0 to 3 with default 0, which is fast.
            modeValues.Add(0, "fast", null, ConstFlags1);
            modeValues.Add(1, "medium", null, ConstFlags1);
            modeValues.Add(2, "slow", null, ConstFlags1);
            modeValues.Add(3, "extra_slow", null, ConstFlags1);
            optionDefinitions.Add(new OptionDefEnum(nameof(mode), "set mode", 0, ConstFlags1, 0, 3, null, modeValues));
            //parity
            EnumValueCollection parityValues = new EnumValueCollection();
            parityValues.Add(0, "tff", "assume top field first", ConstFlags1);
            parityValues.Add(1, "bff", "assume bottom field first", ConstFlags1);
            // The default of 1 is bff, and the registered lower bound is -1 rather than 0.
            optionDefinitions.Add(new OptionDefEnum(nameof(parity), "set the assumed picture field parity", 1, ConstFlags1, -1, 1, null, parityValues));
            //qp
            optionDefinitions.Add(new OptionDefInt(nameof(qp), "set qp", 1, ConstFlags1, int.MinValue, int.MaxValue));
            //threads
            optionDefinitions.Add(new OptionDefInt(nameof(threads), "Allowed number of threads", 0, ConstFlags1, 0, int.MaxValue));
            //extra_hw_frames
            optionDefinitions.Add(new OptionDefInt(nameof(extra_hw_frames), "Number of extra hardware frames to allocate for the user", -1, ConstFlags1, -1, int.MaxValue));

            // Published only after every Add, so readers of OptionDefinitions never see a partly
            // built collection.
            OptionDefinitions = optionDefinitions;

            #endregion AVOptions
        }

        /// <summary>
        /// Every instance passes the same static collection object to the base constructor.
        /// </summary>
        public mcdeint() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion Constructors

        #region Options

        public static OptionDefCollection OptionDefinitions { get; }

        #region Indexed Property

        /// <summary>
        /// DefaultValue must agree with the default registered in the static constructor; here 0
        /// matches fast.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set mode")]
        public modeEnum? mode
        {
            get
            {
                int? enumResult = Options.Int["mode"];
                // A null entry comes back as null; the cast does not check membership, so any
                // stored number other than 0 to 3 returns as an unnamed modeEnum value.
                return !enumResult.HasValue ? default(modeEnum?) : (modeEnum)enumResult;
            }
            // The enum is widened to int? before storing, so assigning null stores null under the
            // key.
            set => Options.Int["mode"] = (int?)value;
        }
        #endregion Indexed Property
        #region Indexed Property

        [DefaultValue(1)]
        [Description("Set the assumed picture field parity")]
        public parityEnum? parity
        {
            get
            {
                int? enumResult = Options.Int["parity"];
                // A stored -1, which the registered range allows, is returned as an unnamed
                // parityEnum value because neither member equals -1.
                return !enumResult.HasValue ? default(parityEnum?) : (parityEnum)enumResult;
            }
            set => Options.Int["parity"] = (int?)value;
        }
        #endregion Indexed Property
        #region Indexed Property

        /// <summary>
        /// The registered range for qp covers the whole int range.
        /// </summary>
        [DefaultValue(1)]
        [Description("Set qp")]
        public int? qp { get => Options.Int["qp"]; set => Options.Int["qp"] = value; }
        #endregion Indexed Property
        #region Indexed Property

        [DefaultValue(0)]
        [Description("Allowed number of threads")]
        public int? threads { get => Options.Int["threads"]; set => Options.Int["threads"] = value; }
        #endregion Indexed Property
        #region Indexed Property

        /// <summary>
        /// The default of -1 is also the registered lower bound.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Number of extra hardware frames to allocate for the user")]
        public int? extra_hw_frames { get => Options.Int["extra_hw_frames"]; set => Options.Int["extra_hw_frames"] = value; }
        #endregion Indexed Property
        #endregion Options
        /// <summary>
        /// Member values mirror the numbers added to modeValues; change both together.
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// The fast value
            /// </summary>
            [Description("The fast value")]
            fast = 0,

            /// <summary>
            /// The medium value
            /// </summary>
            [Description("The medium value")]
            medium = 1,

            /// <summary>
            /// The slow value
            /// </summary>
            [Description("The slow value")]
            slow = 2,

            /// <summary>
            /// The extra_slow value
            /// </summary>
            [Description("The extra_slow value")]
            extra_slow = 3,
        }

        /// <summary>
        /// Member values mirror the two numbers added to parityValues, 0 for tff and 1 for bff.
        /// </summary>
        public enum parityEnum
        {
            /// <summary>
            /// Assume top field first
            /// </summary>
            [Description("Assume top field first")]
            tff = 0,

            /// <summary>
            /// Assume bottom field first
            /// </summary>
            [Description("Assume bottom field first")]
            bff = 1,
        }
    }
}
