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
    /// <summary>
    /// Describes "negate", with slice threading and timeline support. The input takes packed RGB,
    /// gray, float gray, planar YUV and planar GBR formats; the output lists only
    /// ColorFormats.None.
    /// </summary>
    [Serializable]
    public sealed class negate : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 =  AvOptionFlags.VideoParam  | AvOptionFlags.Filtering;
        private const string ConstKey        =  "negate";
        private const string ConstDescription = "Negate input video";
        private static readonly InputPin[]  ConstInputs  = 
        {
            new VideoInputPin("default", 0, new []
            {
                ColorFormats.abgr
          ,  ColorFormats.argb
          ,  ColorFormats.bgra
          ,  ColorFormats.bgr0
          ,  ColorFormats.gray
          ,  ColorFormats.gray16
          ,  ColorFormats.gray16
          ,  ColorFormats.grayf32
          ,  ColorFormats.grayf32
          ,  ColorFormats.ya8
          ,  ColorFormats.rgba
          ,  ColorFormats.rgb0
          ,  ColorFormats.ya16
          ,  ColorFormats.ya16
          ,  ColorFormats.yuv410p
          ,  ColorFormats.yuv410p
          ,  ColorFormats.yuv411p
          ,  ColorFormats.yuv411p
          ,  ColorFormats.yuv420p
          ,  ColorFormats.yuv420p
          ,  ColorFormats.yuv420p
          ,  ColorFormats.yuv420p
          ,  ColorFormats.yuv420p10
          ,  ColorFormats.yuv420p10
          ,  ColorFormats.yuv420p12
          ,  ColorFormats.yuv420p12
          ,  ColorFormats.yuv420p14
          ,  ColorFormats.yuv420p14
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
          ,  ColorFormats.yuv440p
          ,  ColorFormats.yuv444p
          ,  ColorFormats.yuv444p
          ,  ColorFormats.yuv444p10
          ,  ColorFormats.yuv444p10
          ,  ColorFormats.yuv444p12
          ,  ColorFormats.yuv444p12
          ,  ColorFormats.yuv444p14
          ,  ColorFormats.yuv444p14
          ,  ColorFormats.yuv444p16
          ,  ColorFormats.yuv444p16
          ,  ColorFormats.yuv444p9
          ,  ColorFormats.yuv444p9
          ,  ColorFormats.yuvj422p
          ,  ColorFormats.yuvj440p
          ,  ColorFormats.yuva420p
          ,  ColorFormats.yuva420p10
          ,  ColorFormats.yuva420p10
          ,  ColorFormats.yuva420p16
          ,  ColorFormats.yuva420p16
          ,  ColorFormats.yuva420p9
          ,  ColorFormats.yuva420p9
          ,  ColorFormats.yuva422p10
          ,  ColorFormats.yuva422p10
          ,  ColorFormats.yuva422p16
          ,  ColorFormats.yuva422p16
          ,  ColorFormats.yuva422p9
          ,  ColorFormats.yuva422p9
          ,  ColorFormats.yuva444p10
          ,  ColorFormats.yuva444p10
          ,  ColorFormats.yuva444p16
          ,  ColorFormats.yuva444p16
          ,  ColorFormats.yuva444p9
          ,  ColorFormats.yuva444p9
          ,  ColorFormats.gbrp10
          ,  ColorFormats.gbrp10
          ,  ColorFormats.gbrp12
          ,  ColorFormats.gbrp12
          ,  ColorFormats.gbrp14
          ,  ColorFormats.gbrp14
          ,  ColorFormats.gbrp16
          ,  ColorFormats.gbrp16
          ,  ColorFormats.gbrpf32
          ,  ColorFormats.gbrpf32
          ,  ColorFormats.gbrp9
          ,  ColorFormats.gbrp9
          ,  ColorFormats.gbrap10
          ,  ColorFormats.gbrap10
          ,  ColorFormats.gbrap12
          ,  ColorFormats.gbrap12
          ,  ColorFormats.gbrap16
          ,  ColorFormats.gbrap16
          ,  ColorFormats.gbrapf32
          ,  ColorFormats.gbrapf32
          ,  ColorFormats.gbrap
            })
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new[]
            {
                ColorFormats.Unknown
            })
        };
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Passes the static OptionDefinitions, which the static constructor sets before any
        /// instance exists.
        /// </summary>
        public negate()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {

        }

        public static OptionDefCollection OptionDefinitions { get; }
        static negate()
        {
            var optionDefinitions = new OptionDefCollection();
            // A flags option typed by componentsEnum with a null default. The components property
            // converts between the stored string and the enum.
            optionDefinitions.Add(new OptionDefFlags("components"    ,"set components to negate" ,null  ,ConstFlags1 ,typeof(negate.componentsEnum)));
            // Defaults to false, and the DefaultValue attribute on negate_alpha repeats that.
            optionDefinitions.Add(new OptionDefBool ("negate_alpha"  ,"the negate_alpha"         ,false ,ConstFlags1));
            OptionDefinitions = optionDefinitions;
        }
        [Description("Set components to negate")][DefaultValue((string)null)]
        
        
        public negate.componentsEnum? components { get { return FlagsConverter.ParseAsFlags<negate.componentsEnum>(Options.Flags["components"]) ; } set { Options.Flags["components"] = FlagsConverter.ToFlagsString<negate.componentsEnum>(value); } }
        
        [Description("The negate_alpha")][DefaultValue(false)]
        
        public  bool? negate_alpha { get { return Options.Bool["negate_alpha"] ; } set { Options.Bool["negate_alpha"] = value; } }
        
        
        /// <summary>
        /// Each member is a single bit from 1 &lt;&lt; 0 to 1 &lt;&lt; 6, so any mix fits in 0 to
        /// 127, and none (0) sets no bit. A new member must take the next free bit, 1 &lt;&lt; 7,
        /// so it does not overlap an existing one.
        /// </summary>
        [Flags]
        public enum componentsEnum
        {
            [Description("No flag is set")]           none      = 0,
            [Description("Set luma component")]        y     = 1 << 0,
            [Description("Set u component")]           u     = 1 << 1,
            [Description("Set v component")]           v     = 1 << 2,
            [Description("Set red component")]         r     = 1 << 3,
            [Description("Set green component")]       g     = 1 << 4,
            [Description("Set blue component")]        b     = 1 << 5,
            [Description("Set alpha component")]       a     = 1 << 6,
        }  
    }
}
