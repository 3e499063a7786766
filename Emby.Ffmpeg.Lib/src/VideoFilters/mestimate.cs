/*
 * Describes the mestimate video filter: its key, description, a single yuv420p input and output
 * pin, three capability flags and three options. The static constructor fills the pin arrays and
 * OptionDefinitions once, and every instance constructor passes those shared objects to
 * VideoFilterBase. The properties read and write the base Options store under keys that must equal
 * the names registered through nameof. The nested methodEnum gives typed names to the nine numbers
 * registered for method.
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
    //https://ffmpeg.org/ffmpeg-filters.html#mestimate
    /// <summary>
    /// Generate motion vectors
    /// </summary>
    [Serializable]
    public sealed class mestimate : VideoFilterBase
    { 
    #region Constants

    /// <summary>
    /// These constants are the arguments the instance constructor forwards to the base, in that
    /// order.
    /// </summary>
    private const string ConstKey = "mestimate";
        private const string ConstDescription = "Generate motion vectors";
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// Slice threading, timeline support and runtime commands are all off for this filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion Constants

        #region Constructors

        /// <summary>
        /// Runs once, before any instance exists, so the instance constructor always sees the
        /// filled arrays and collection.
        /// </summary>
        static mestimate()
        {
            // Both pins accept only yuv420p.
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

            //method
            EnumValueCollection methodValues = new EnumValueCollection();
            // Numbering starts at 1, so 0 is not a named value; the definition below limits method
            // to 1 to 9 with default 1, which is esa.
            methodValues.Add(1, "esa", null, ConstFlags1);
            methodValues.Add(2, "tss", null, ConstFlags1);
            methodValues.Add(3, "tdls", null, ConstFlags1);
            methodValues.Add(4, "ntss", null, ConstFlags1);
            methodValues.Add(5, "fss", null, ConstFlags1);
            methodValues.Add(6, "ds", null, ConstFlags1);
            methodValues.Add(7, "hexbs", null, ConstFlags1);
            methodValues.Add(8, "epzs", null, ConstFlags1);
            methodValues.Add(9, "umh", null, ConstFlags1);
            // The numbers added above must stay equal to the methodEnum members.
            optionDefinitions.Add(new OptionDefEnum(nameof(method), "Motion estimation method", 1, ConstFlags1, 1, 9, null, methodValues));
            //mb_size
            optionDefinitions.Add(new OptionDefInt(nameof(mb_size), "Macroblock size", 16, ConstFlags1, 0, int.MaxValue));
            //search_param
            optionDefinitions.Add(new OptionDefInt(nameof(search_param), "Search parameter", 7, ConstFlags1, 0, int.MaxValue));

            // Assigned after every Add has finished.
            OptionDefinitions = optionDefinitions;

            #endregion AVOptions
        }

        /// <summary>
        /// Every instance shares the same static collection object.
        /// </summary>
        public mestimate() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion Constructors

        #region Options

        public static OptionDefCollection OptionDefinitions { get; }

        #region Indexed Property

        /// <summary>
        /// Matches the registered default of 1, esa.
        /// </summary>
        [DefaultValue(1)]
        [Description("Motion estimation method")]
        public methodEnum? method
        {
            get
            {
                int? enumResult = Options.Int["method"];
                // A null entry comes back as null; otherwise the number is cast without a
                // membership check, so a stored 0 or 10 would return an unnamed methodEnum value.
                return !enumResult.HasValue ? default(methodEnum?) : (methodEnum)enumResult;
            }
            // The enum is stored as int?, so assigning null stores null under the key.
            set => Options.Int["method"] = (int?)value;
        }
        #endregion Indexed Property
        #region Indexed Property

        /// <summary>
        /// Registered range is 0 to int.MaxValue, default 16.
        /// </summary>
        [DefaultValue(16)]
        [Description("Macroblock size")]
        public int? mb_size { get => Options.Int["mb_size"]; set => Options.Int["mb_size"] = value; }
        #endregion Indexed Property
        #region Indexed Property

        /// <summary>
        /// Registered range is 0 to int.MaxValue, default 7.
        /// </summary>
        [DefaultValue(7)]
        [Description("Search parameter")]
        public int? search_param { get => Options.Int["search_param"]; set => Options.Int["search_param"] = value; }
        #endregion Indexed Property
        #endregion Options
        /// <summary>
        /// The values 1 to 9 mirror methodValues, and the default enum value 0 matches no member.
        /// </summary>
        public enum methodEnum
        {
            /// <summary>
            /// Exhaustive search
            /// </summary>
            [Description("Exhaustive search")]
            esa = 1,

            /// <summary>
            /// Three step search
            /// </summary>
            [Description("Three step search")]
            tss = 2,

            /// <summary>
            /// Two dimensional logarithmic search
            /// </summary>
            [Description("Two dimensional logarithmic search")]
            tdls = 3,

            /// <summary>
            /// New three step search
            /// </summary>
            [Description("New three step search")]
            ntss = 4,

            /// <summary>
            /// Four step search
            /// </summary>
            [Description("Four step search")]
            fss = 5,

            /// <summary>
            /// Diamond search
            /// </summary>
            [Description("Diamond search")]
            ds = 6,

            /// <summary>
            /// Hexagon-based search
            /// </summary>
            [Description("Hexagon-based search")]
            hexbs = 7,

            /// <summary>
            /// Enhanced predictive zonal search
            /// </summary>
            [Description("Enhanced predictive zonal search")]
            epzs = 8,

            /// <summary>
            /// Uneven multi-hexagon search
            /// </summary>
            [Description("Uneven multi-hexagon search")]
            umh = 9,
        }
    }
}
