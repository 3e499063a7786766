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
    //https://ffmpeg.org/ffmpeg-filters.html#maskfun
    /// <summary>
    /// Create Mask
    /// </summary>
    [Serializable]
    public sealed class maskfun : VideoFilterBase
    {
        #region Constants

        /// <summary>
        /// Passed to the base constructor as the filter key, so it must equal the FFmpeg filter
        /// name exactly.
        /// </summary>
        private const string ConstKey = "maskfun";
        private const string ConstDescription = "Create Mask";
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// Slice threading and timeline are declared on and commands off; the base receives these
        /// values as they stand.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion Constants

        #region Constructors

        /// <summary>
        /// The pins and OptionDefinitions must be filled here, before the first instance is built.
        /// The instance constructor passes them straight to the base.
        /// </summary>
        static maskfun()
        {
            // The input and output format lists are identical; edit both together so nothing is
            // accepted that cannot also be produced.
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
            // given. Names come from nameof and must match the literal indexer keys in the
            // properties.
            OptionDefCollection optionDefinitions = new OptionDefCollection();

            //low
            optionDefinitions.Add(new OptionDefInt(nameof(low), "Set low threshold", 10, ConstFlags1, 0, 255));
            //high
            optionDefinitions.Add(new OptionDefInt(nameof(high), "Set high threshold", 10, ConstFlags1, 0, 255));
            //planes
            optionDefinitions.Add(new OptionDefInt(nameof(planes), "Set planes", 15, ConstFlags1)); //no limits, default 15

            //fill
            optionDefinitions.Add(new OptionDefInt(nameof(fill), "Set fill value", 0, ConstFlags1, 0, 255));
            //sum
            optionDefinitions.Add(new OptionDefInt(nameof(sum), "Set sum value", 10, ConstFlags1, 0, 255));

            // The property has no setter, so this is the only assignment.
            OptionDefinitions = optionDefinitions;

            #endregion AVOptions
        }

        /// <summary>
        /// Instances share the static pins and option collection rather than holding copies of
        /// their own.
        /// </summary>
        public maskfun() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion Constructors

        #region Options

        public static OptionDefCollection OptionDefinitions { get; }

        #region Indexed Property

        /// <summary>
        /// Keep DefaultValue at 10 to match the registered default. The literal key "low" must stay
        /// equal to the nameof name used above.
        /// </summary>
        [DefaultValue(10)]
        [Description("Set low threshold")]
        public int? low { get => Options.Int["low"]; set => Options.Int["low"] = value; }
        #endregion Indexed Property
        #region Indexed Property

        /// <summary>
        /// Same default as low. A change to either default needs the matching change in the static
        /// constructor.
        /// </summary>
        [DefaultValue(10)]
        [Description("Set high threshold")]
        public int? high { get => Options.Int["high"]; set => Options.Int["high"] = value; }
        #endregion Indexed Property
        #region Indexed Property

        /// <summary>
        /// Binary 1111: bits 0 to 3 select planes 0 to 3, so all planes are processed by default.
        /// </summary>
        [DefaultValue(15)]
        [Description("Set planes")]
        public int? planes { get => Options.Int["planes"]; set => Options.Int["planes"] = value; }
        #endregion Indexed Property
        #region Indexed Property

        /// <summary>
        /// Keep in step with the registered default 0 and range 0 to 255.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set fill value")]
        public int? fill { get => Options.Int["fill"]; set => Options.Int["fill"] = value; }
        #endregion Indexed Property
        #region Indexed Property

        /// <summary>
        /// Keep in step with the registered default 10 and range 0 to 255.
        /// </summary>
        [DefaultValue(10)]
        [Description("Set sum value")]
        public int? sum { get => Options.Int["sum"]; set => Options.Int["sum"] = value; }
        #endregion Indexed Property
        #endregion Options
    }
}
