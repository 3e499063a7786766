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
    //https://ffmpeg.org/ffmpeg-filters.html#maskedthreshold
    /// <summary>
    /// Pick pixels comparing absolute difference of two streams with threshold
    /// </summary>
    [Serializable]
    public sealed class maskedthreshold : VideoFilterBase
    {
        #region Constants

        /// <summary>
        /// Passed to the base constructor as the filter key, so it must equal the FFmpeg filter
        /// name exactly.
        /// </summary>
        private const string ConstKey = "maskedthreshold";
        private const string ConstDescription = "Pick pixels comparing absolute difference of two streams with threshold";
        /// <summary>
        /// Every option below carries this same flag pair; a new option should reuse it.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// These three flags go to the base constructor unchanged and are not checked in this
        /// class.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion Constants

        #region Constructors

        /// <summary>
        /// The static constructor fills the pins and OptionDefinitions before any instance exists.
        /// The instance constructor hands them to the base, so they must be assigned here and not
        /// later.
        /// </summary>
        static maskedthreshold()
        {
            // The input and output lists are identical; change them together so the formats
            // accepted and produced stay the same set.
            ConstInputs = new InputPin[]
            {
                #region Planar
                new VideoInputPin("source", 0, new ColorFormats[]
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
                }),
                new VideoInputPin("reference", 1)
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
            // given. The name comes from nameof, so it follows the property name.
            OptionDefCollection optionDefinitions = new OptionDefCollection();

            //threshold
            optionDefinitions.Add(new OptionDefInt(nameof(threshold), "Set threshold", 1, ConstFlags1, 0, ushort.MaxValue));
            //planes
            optionDefinitions.Add(new OptionDefInt(nameof(planes), "Set planes", 15, ConstFlags1)); //no limits, default 15

            // The property has no setter, so this static constructor is the only place it can be
            // assigned.
            OptionDefinitions = optionDefinitions;

            #endregion AVOptions
        }

        /// <summary>
        /// All instances share the same static pin arrays and option collection, so editing them
        /// affects every instance.
        /// </summary>
        public maskedthreshold() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion Constructors

        #region Options

        public static OptionDefCollection OptionDefinitions { get; }

        #region Indexed Property

        /// <summary>
        /// Keep DefaultValue equal to the default of 1 registered above, within the range 0 to 65535.
        /// The indexer key is a literal while the registered name comes from nameof, so renaming
        /// the property breaks the match.
        /// </summary>
        [DefaultValue(1)]
        [Description("Set threshold")]
        public int? threshold { get => Options.Int["threshold"]; set => Options.Int["threshold"] = value; }
        #endregion Indexed Property
        #region Indexed Property

        /// <summary>
        /// The default 15 is binary 1111, one bit for each of planes 0 to 3, so every plane is
        /// selected. No range is registered for this option.
        /// </summary>
        [DefaultValue(15)]
        [Description("Set planes")]
        public int? planes { get => Options.Int["planes"]; set => Options.Int["planes"] = value; }
        #endregion Indexed Property
        #endregion Options
    }
}
