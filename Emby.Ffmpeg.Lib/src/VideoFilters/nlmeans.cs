/*
 * Declares the nlmeans video filter: a single input that accepts gray, gray-alpha and planar YUV
 * formats from 8 to 16 bits, a single output listing ColorFormats.Unknown, and five numeric
 * options. The static constructor builds the option table before any instance exists. Each
 * instance then passes the table, the pins and the flags to VideoFilterBase. One double option, s,
 * sits alongside four integer options for patch and research sizes, with separate entries for
 * chroma planes. Typed properties read and write the values in the base Options store by the same
 * keys. Slice threading and timeline support are on.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Common;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Entities;
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class nlmeans : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 =  AvOptionFlags.VideoParam  | AvOptionFlags.Filtering;
        private const string ConstKey        =  "nlmeans";
        private const string ConstDescription = "Non-local means denoiser";
        /// <summary>
        /// Covers gray and ya8 at 8 bits, gray9 through gray16 and ya16, and planar YUV at 4:1:0,
        /// 4:1:1, 4:2:0, 4:2:2, 4:4:0 and 4:4:4, with 9 to 16 bit variants for most of these
        /// layouts.
        /// </summary>
        private static readonly InputPin[]  ConstInputs  = 
        {
            new VideoInputPin("default", 0, new []
            {
                ColorFormats.gray
          ,  ColorFormats.gray10
          ,  ColorFormats.gray10
          ,  ColorFormats.gray12
          ,  ColorFormats.gray12
          ,  ColorFormats.gray14
          ,  ColorFormats.gray14
          ,  ColorFormats.gray16
          ,  ColorFormats.gray16
          ,  ColorFormats.ya8
          ,  ColorFormats.gray9
          ,  ColorFormats.gray9
          ,  ColorFormats.ya16
          ,  ColorFormats.ya16
          ,  ColorFormats.yuv410p
          ,  ColorFormats.yuv411p
          ,  ColorFormats.yuv420p
          ,  ColorFormats.yuv420p10
          ,  ColorFormats.yuv420p10
          ,  ColorFormats.yuv420p12
          ,  ColorFormats.yuv420p12
          ,  ColorFormats.yuv420p14
          ,  ColorFormats.yuv420p14
          ,  ColorFormats.yuv420p16
          ,  ColorFormats.yuv420p16
          ,  ColorFormats.yuv420p9
          ,  ColorFormats.yuv420p9
          ,  ColorFormats.yuv422p
          ,  ColorFormats.yuv422p10
          ,  ColorFormats.yuv422p10
          ,  ColorFormats.yuv422p12
          ,  ColorFormats.yuv422p12
          ,  ColorFormats.yuv422p14
          ,  ColorFormats.yuv422p14
          ,  ColorFormats.yuv422p16
          ,  ColorFormats.yuv422p16
          ,  ColorFormats.yuv422p9
          ,  ColorFormats.yuv422p9
          ,  ColorFormats.yuv440p
          ,  ColorFormats.yuv444p
          ,  ColorFormats.yuv444p10
          ,  ColorFormats.yuv444p10
          ,  ColorFormats.yuv444p16
          ,  ColorFormats.yuv444p16
          ,  ColorFormats.yuv444p9
          ,  ColorFormats.yuv444p9
            })
        };
        /// <summary>
        /// As in msad, the output lists only ColorFormats.Unknown.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new[]
            {
                ColorFormats.Unknown
            })
        };
        /// <summary>
        /// Slice threading and timeline are both enabled here, unlike nlmeans_opencl, which turns
        /// all three flags off.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// The base receives OptionDefinitions already filled by the static constructor.
        /// </summary>
        public nlmeans()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {

        }

        public static OptionDefCollection OptionDefinitions { get; }
        static nlmeans()
        {
            var optionDefinitions = new OptionDefCollection();
            // This is a double entry rather than a float one, and its lower bound of 1 equals the
            // default, so strength can only be raised from the default.
            optionDefinitions.Add(new OptionDefDouble("s"  ,"denoising strength"                ,1      ,ConstFlags1 ,1      ,30));
            // Default 7 within 0 to 99; the DefaultValue attribute on p repeats 7 as a literal.
            optionDefinitions.Add(new OptionDefInt   ("p"  ,"patch size"                        ,7      ,ConstFlags1 ,0      ,99));
            // The default 0 is the bottom of the range; the chroma entries pc and rc both start at
            // 0, while their counterparts p and r start at 7 and 15.
            optionDefinitions.Add(new OptionDefInt   ("pc" ,"patch size for chroma planes"      ,0      ,ConstFlags1 ,0      ,99));
            // Default 15 within the same 0 to 99 bounds as p.
            optionDefinitions.Add(new OptionDefInt   ("r"  ,"research window"                   ,15     ,ConstFlags1 ,0      ,99));
            optionDefinitions.Add(new OptionDefInt   ("rc" ,"research window for chroma planes" ,0      ,ConstFlags1 ,0      ,99));
            // The property is assigned only after all five entries are added.
            OptionDefinitions = optionDefinitions;
        }
        /// <summary>
        /// Reads and writes Options.Double, the store that matches the OptionDefDouble entry for s.
        /// </summary>
        [Description("Denoising strength")][DefaultValue(1)]
        
        public  double? s { get { return Options.Double["s"] ; } set { Options.Double["s"] = value; } }
        
        /// <summary>
        /// The single-letter option keys are used unchanged as property names, so p, pc, r and rc
        /// each read the int store under their own key.
        /// </summary>
        [Description("Patch size")][DefaultValue(7)]
        
        public  int? p { get { return Options.Int["p"] ; } set { Options.Int["p"] = value; } }
        
        [Description("Patch size for chroma planes")][DefaultValue(0)]
        
        public  int? pc { get { return Options.Int["pc"] ; } set { Options.Int["pc"] = value; } }
        
        [Description("Research window")][DefaultValue(15)]
        
        public  int? r { get { return Options.Int["r"] ; } set { Options.Int["r"] = value; } }
        
        /// <summary>
        /// Like pc, this property defaults to 0, the bottom of its range.
        /// </summary>
        [Description("Research window for chroma planes")][DefaultValue(0)]
        
        public  int? rc { get { return Options.Int["rc"] ; } set { Options.Int["rc"] = value; } }
        
    }
}
