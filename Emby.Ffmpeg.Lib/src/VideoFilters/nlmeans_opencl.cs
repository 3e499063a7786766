/*
 * Declares the nlmeans_opencl video filter, whose single input and single output both accept only
 * the opencl format. Its option table matches the one in nlmeans entry for entry, with the same
 * keys, defaults and bounds. The typed properties read and write the base Options store in the
 * same way. It differs from nlmeans in its pins and in having slice threading, timeline and
 * commands all off. The static constructor fills OptionDefinitions before the instance constructor
 * passes it to VideoFilterBase.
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
    public sealed class nlmeans_opencl : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 =  AvOptionFlags.VideoParam  | AvOptionFlags.Filtering;
        private const string ConstKey        =  "nlmeans_opencl";
        private const string ConstDescription = "Non-local means denoiser through OpenCL";
        /// <summary>
        /// opencl is the only input format, and the output lists the same single format.
        /// </summary>
        private static readonly InputPin[]  ConstInputs  = 
        {
            new VideoInputPin("default", 0, new []
            {
                ColorFormats.opencl
            })
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new[]
            {
                ColorFormats.opencl
            })
        };
        /// <summary>
        /// All three feature flags are off, while nlmeans enables slice threading and timeline.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public nlmeans_opencl()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {

        }

        public static OptionDefCollection OptionDefinitions { get; }
        static nlmeans_opencl()
        {
            // The five entries match nlmeans one for one; changing only one of the two tables
            // would make the filters accept different settings under the same keys.
            var optionDefinitions = new OptionDefCollection();
            // Strength starts at its minimum of 1 and can go up to 30.
            optionDefinitions.Add(new OptionDefDouble("s"  ,"denoising strength"                ,1      ,ConstFlags1 ,1      ,30));
            optionDefinitions.Add(new OptionDefInt   ("p"  ,"patch size"                        ,7      ,ConstFlags1 ,0      ,99));
            optionDefinitions.Add(new OptionDefInt   ("pc" ,"patch size for chroma planes"      ,0      ,ConstFlags1 ,0      ,99));
            // The research window defaults to 15 and the patch size to 7, both within 0 to 99.
            optionDefinitions.Add(new OptionDefInt   ("r"  ,"research window"                   ,15     ,ConstFlags1 ,0      ,99));
            optionDefinitions.Add(new OptionDefInt   ("rc" ,"research window for chroma planes" ,0      ,ConstFlags1 ,0      ,99));
            OptionDefinitions = optionDefinitions;
        }
        /// <summary>
        /// Backed by Options.Double, like s in nlmeans; the int-backed p, pc, r and rc below use
        /// their option keys as property names.
        /// </summary>
        [Description("Denoising strength")][DefaultValue(1)]
        
        public  double? s { get { return Options.Double["s"] ; } set { Options.Double["s"] = value; } }
        
        [Description("Patch size")][DefaultValue(7)]
        
        public  int? p { get { return Options.Int["p"] ; } set { Options.Int["p"] = value; } }
        
        [Description("Patch size for chroma planes")][DefaultValue(0)]
        
        public  int? pc { get { return Options.Int["pc"] ; } set { Options.Int["pc"] = value; } }
        
        [Description("Research window")][DefaultValue(15)]
        
        public  int? r { get { return Options.Int["r"] ; } set { Options.Int["r"] = value; } }
        
        [Description("Research window for chroma planes")][DefaultValue(0)]
        
        public  int? rc { get { return Options.Int["rc"] ; } set { Options.Int["rc"] = value; } }
    }
}
