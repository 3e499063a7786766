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
    //https://ffmpeg.org/ffmpeg-filters.html#median
    /// <summary>
    /// Apply Median filter
    /// </summary>
    [Serializable]
    public sealed class median : VideoFilterBase
    {
        #region Constants

        /// <summary>
        /// Passed to the base constructor as the filter key, so it must equal the FFmpeg filter
        /// name exactly.
        /// </summary>
        private const string ConstKey = "median";
        private const string ConstDescription = "Apply Median filter";
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// Slice threading and timeline are declared on; the base receives these flags unchanged.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion Constants

        #region Constructors

        /// <summary>
        /// The pins and OptionDefinitions must exist before the first instance, because the
        /// instance constructor hands them to the base.
        /// </summary>
        static median()
        {
            // The input and output lists are identical, and both include 10 and 16 bit formats
            // alongside the 8 bit ones.
            ConstInputs = new InputPin[]
            {
                #region Planar
                new VideoInputPin("default", 0, new ColorFormats[]
                {
                    #region 4:1:1
                    ColorFormats.yuv411p,        // Yuv411p   8 bits, [YUV]       planar YUV 4:1:1, 12bpp, (1 Cr & Cb sample per 4x1 Y samples)
                    #endregion 4:1:1
                    #region Gray
                    ColorFormats.gray,          // Gray      8 bits, [YYYYYYYY]  Y            , 8bpp
                    ColorFormats.gray16,          // Gray     16 bits, [YYYYYYYY]  Y            , 16bpp, big-endian
                    #endregion Gray
                    #region 4:2:0
                    ColorFormats.yuv420p,        // Yuv420p   8 bits, [YUV]       planar YUV 4:2:0, 12bpp, (1 Cr & Cb sample per 2x2 Y samples)
                    #endregion 4:2:0
                    #region 4:2:2
                    ColorFormats.yuv422p,        // Yuv422p   8 bits, [YUV]       planar YUV 4:2:2, 16bpp, (1 Cr & Cb sample per 2x1 Y samples)
                    ColorFormats.yuv422p10,      // Yuv422p  10 bits, [YUV]       planar YUV 4:2:2, 20bpp, (1 Cr & Cb sample per 2x1 Y samples)
                    ColorFormats.yuv422p16,      // Yuv422p  16 bits, [YUV]       planar YUV 4:2:2, 32bpp, (1 Cr & Cb sample per 2x1 Y samples)
                    #endregion 4:2:2
                    #region 4:4:4
                    ColorFormats.yuv444p,        // Yuv444p   8 bits, [YUV]       planar YUV 4:4:4, 24bpp, (1 Cr & Cb sample per 1x1 Y samples)
                    ColorFormats.yuv444p10,      // Yuv444p  10 bits, [YUV]       planar YUV 4:4:4, 30bpp, (1 Cr & Cb sample per 1x1 Y samples)
                    ColorFormats.yuv444p16,      // Yuv444p  16 bits, [YUV]       planar YUV 4:4:4, 48bpp, (1 Cr & Cb sample per 1x1 Y samples)
                    #endregion 4:4:4
                    #region 4:4:4:4
                    ColorFormats.gbrap16,        // Gbrap  16 bits, [GBRA]        planar ARGB 4:4:4:4, 64bpp, big-endian
                    #endregion 4:4:4:4
                    #region AVOption Defaults
                    ColorFormats.yuv444p,
                    ColorFormats.yuv422p,
                    ColorFormats.yuv420p,
                    ColorFormats.yuv411p,
                    ColorFormats.gray,

                    #endregion 
                })
                #endregion
            };

            ConstOutputs = new OutputPin[]
            {
                #region Planar
                new VideoOutputPin("default", 0, new ColorFormats[]
                {
                     #region 4:1:1
                    ColorFormats.yuv411p,        // Yuv411p   8 bits, [YUV]       planar YUV 4:1:1, 12bpp, (1 Cr & Cb sample per 4x1 Y samples)
                    #endregion 4:1:1
                     #region Gray
                    ColorFormats.gray,          // Gray      8 bits, [YYYYYYYY]  Y            , 8bpp
                    ColorFormats.gray16,          // Gray     16 bits, [YYYYYYYY]  Y            , 16bpp, big-endian
                         #endregion Gray
                    #region 4:2:0
                    ColorFormats.yuv420p,        // Yuv420p   8 bits, [YUV]       planar YUV 4:2:0, 12bpp, (1 Cr & Cb sample per 2x2 Y samples)
                    #endregion 4:2:0
                    #region 4:2:2
                    ColorFormats.yuv422p,        // Yuv422p   8 bits, [YUV]       planar YUV 4:2:2, 16bpp, (1 Cr & Cb sample per 2x1 Y samples)
                    ColorFormats.yuv422p10,      // Yuv422p  10 bits, [YUV]       planar YUV 4:2:2, 20bpp, (1 Cr & Cb sample per 2x1 Y samples)
                    ColorFormats.yuv422p16,      // Yuv422p  16 bits, [YUV]       planar YUV 4:2:2, 32bpp, (1 Cr & Cb sample per 2x1 Y samples)
                    #endregion 4:2:2
                    #region 4:4:4
                    ColorFormats.yuv444p,        // Yuv444p   8 bits, [YUV]       planar YUV 4:4:4, 24bpp, (1 Cr & Cb sample per 1x1 Y samples)
                    ColorFormats.yuv444p10,      // Yuv444p  10 bits, [YUV]       planar YUV 4:4:4, 30bpp, (1 Cr & Cb sample per 1x1 Y samples)
                    ColorFormats.yuv444p16,      // Yuv444p  16 bits, [YUV]       planar YUV 4:4:4, 48bpp, (1 Cr & Cb sample per 1x1 Y samples)
                    #endregion 4:4:4
                    #region 4:4:4:4
                    ColorFormats.gbrap16,        // Gbrap  16 bits, [GBRA]        planar ARGB 4:4:4:4, 64bpp, big-endian
                    #endregion 4:4:4:4
                    #region AVOption Defaults
                    ColorFormats.yuv444p,
                    ColorFormats.yuv422p,
                    ColorFormats.yuv420p,
                    ColorFormats.yuv411p,
                    ColorFormats.gray,

                    #endregion 
                })
                #endregion
            };
            #region AVOptions

            // Arguments are name, description, default, flags, then minimum and maximum when
            // given. Names come from nameof and must match the literal indexer keys below.
            OptionDefCollection optionDefinitions = new OptionDefCollection();

            //radius
            optionDefinitions.Add(new OptionDefInt(nameof(radius), "Set median radius", 1, ConstFlags1, 1, 127));
            //planes
            optionDefinitions.Add(new OptionDefInt(nameof(planes), "Set planes to filter", 15, ConstFlags1)); //no limits, default 15
            //radiusV
            optionDefinitions.Add(new OptionDefInt(nameof(radiusV), "Set median vertical radius", 0, ConstFlags1, 0, 127));
            //percentile
            optionDefinitions.Add(new OptionDefFloat(nameof(percentile), "Set median percentile", 0.5f, ConstFlags1, 0.0f, 1.0f));

            // The property has no setter, so this is the only assignment.
            OptionDefinitions = optionDefinitions;

            #endregion AVOptions
        }

        /// <summary>
        /// Instances share the static pins and option collection.
        /// </summary>
        public median() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion Constructors

        #region Options

        public static OptionDefCollection OptionDefinitions { get; }

        #region Indexed Property

        /// <summary>
        /// Keep in step with the registered default 1 and range 1 to 127.
        /// </summary>
        [DefaultValue(1)]
        [Description("Set median radius")]
        public int? radius { get => Options.Int["radius"]; set => Options.Int["radius"] = value; }
        #endregion Indexed Property
        #region Indexed Property

        /// <summary>
        /// Binary 1111 selects planes 0 to 3. No range is registered.
        /// </summary>
        [DefaultValue(15)]
        [Description("Set planes to filter")]
        public int? planes { get => Options.Int["planes"]; set => Options.Int["planes"] = value; }
        #endregion Indexed Property
        #region Indexed Property

        /// <summary>
        /// Keep in step with the registered default 0 and range 0 to 127.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set median vertical radius")]
        public int? radiusV { get => Options.Int["radiusV"]; set => Options.Int["radiusV"] = value; }
        #endregion Indexed Property
        #region Indexed Property

        /// <summary>
        /// The attribute holds a double while the property is a float; keep it equal to the
        /// registered 0.5f.
        /// </summary>
        [DefaultValue(0.5)]
        [Description("Set median percentile")]
        public float? percentile { get => Options.Float["percentile"]; set => Options.Float["percentile"] = value; }
        #endregion Indexed Property
        #endregion Options
    }
}
