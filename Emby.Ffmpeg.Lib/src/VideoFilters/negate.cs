/*
 * Builds the description of FFmpeg's "negate" filter for the shared video filter base: the key,
 * text, pin lists and three capability flags are handed to the base constructor together with the
 * option definitions. The static constructor registers two options, a components flag set and a
 * negate_alpha switch, and each property reads or writes its option through the Options store
 * under the same key string. The components property converts between the stored flags string and
 * componentsEnum with FlagsConverter in both directions. Nothing else is computed here; the class
 * only supplies fixed data to its base.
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
    /// <summary>
    /// Describes "negate", with slice threading and timeline support. The input takes packed RGB,
    /// gray, float gray, planar YUV and planar GBR formats; the output lists only
    /// ColorFormats.None.
    /// </summary>
    [Serializable]
    public sealed class negate : VideoFilterBase
    {
        /// <summary>
        /// Both options below are registered with this same mask, which combines Video with
        /// Filtering.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =  AvOptionFlags.Video  | AvOptionFlags.Filtering;
        /// <summary>
        /// Handed to the base constructor as the filter's key, so it is the name this description
        /// is known by.
        /// </summary>
        private const string ConstKey        =  "negate";
        private const string ConstDescription = "Negate input video";
        /// <summary>
        /// Only one input pin is declared, named "default" at index 0, so the filter takes a single
        /// video stream.
        /// </summary>
        private static readonly InputPin[]  ConstInputs  = 
        {
            new VideoInputPin("default", 0, new []
            {
                ColorFormats.Abgr
          ,  ColorFormats.Argb
          ,  ColorFormats.Bgra
          ,  ColorFormats.Bgr0
          ,  ColorFormats.Gray
          ,  ColorFormats.Gray16Be
          ,  ColorFormats.Gray16Le
          ,  ColorFormats.Grayf32Be
          ,  ColorFormats.Grayf32Le
          ,  ColorFormats.Gray8A
          ,  ColorFormats.Rgba
          ,  ColorFormats.Rgb0
          ,  ColorFormats.Ya16Be
          ,  ColorFormats.Ya16Le
          ,  ColorFormats.Yuv410P
          ,  ColorFormats.Yuv410P
          ,  ColorFormats.Yuv411P
          ,  ColorFormats.Yuv411P
          ,  ColorFormats.Yuv420P
          ,  ColorFormats.Yuv420P
          ,  ColorFormats.Yuv420P
          ,  ColorFormats.Yuv420P
          ,  ColorFormats.Yuv420P10Be
          ,  ColorFormats.Yuv420P10Le
          ,  ColorFormats.Yuv420P12Be
          ,  ColorFormats.Yuv420P12Le
          ,  ColorFormats.Yuv420P14Be
          ,  ColorFormats.Yuv420P14Le
          ,  ColorFormats.Yuv420P9Be
          ,  ColorFormats.Yuv420P9Le
          ,  ColorFormats.Yuv422P
          ,  ColorFormats.Yuv422P10Be
          ,  ColorFormats.Yuv422P10Le
          ,  ColorFormats.Yuv422P12Be
          ,  ColorFormats.Yuv422P12Le
          ,  ColorFormats.Yuv422P14Be
          ,  ColorFormats.Yuv422P14Le
          ,  ColorFormats.Yuv422P16Be
          ,  ColorFormats.Yuv422P16Le
          ,  ColorFormats.Yuv422P9Be
          ,  ColorFormats.Yuv422P9Le
          ,  ColorFormats.Yuv440P
          ,  ColorFormats.Yuv440P
          ,  ColorFormats.Yuv444P
          ,  ColorFormats.Yuv444P
          ,  ColorFormats.Yuv444P10Be
          ,  ColorFormats.Yuv444P10Le
          ,  ColorFormats.Yuv444P12Be
          ,  ColorFormats.Yuv444P12Le
          ,  ColorFormats.Yuv444P14Be
          ,  ColorFormats.Yuv444P14Le
          ,  ColorFormats.Yuv444P16Be
          ,  ColorFormats.Yuv444P16Le
          ,  ColorFormats.Yuv444P9Be
          ,  ColorFormats.Yuv444P9Le
          ,  ColorFormats.Yuvj422P
          ,  ColorFormats.Yuvj440P
          ,  ColorFormats.Yuva420P
          ,  ColorFormats.Yuva420P10Be
          ,  ColorFormats.Yuva420P10Le
          ,  ColorFormats.Yuva420P16Be
          ,  ColorFormats.Yuva420P16Le
          ,  ColorFormats.Yuva420P9Be
          ,  ColorFormats.Yuva420P9Le
          ,  ColorFormats.Yuva422P10Be
          ,  ColorFormats.Yuva422P10Le
          ,  ColorFormats.Yuva422P16Be
          ,  ColorFormats.Yuva422P16Le
          ,  ColorFormats.Yuva422P9Be
          ,  ColorFormats.Yuva422P9Le
          ,  ColorFormats.Yuva444P10Be
          ,  ColorFormats.Yuva444P10Le
          ,  ColorFormats.Yuva444P16Be
          ,  ColorFormats.Yuva444P16Le
          ,  ColorFormats.Yuva444P9Be
          ,  ColorFormats.Yuva444P9Le
          ,  ColorFormats.Gbrp10Be
          ,  ColorFormats.Gbrp10Le
          ,  ColorFormats.Gbrp12Be
          ,  ColorFormats.Gbrp12Le
          ,  ColorFormats.Gbrp14Be
          ,  ColorFormats.Gbrp14Le
          ,  ColorFormats.Gbrp16Be
          ,  ColorFormats.Gbrp16Le
          ,  ColorFormats.Gbrpf32Be
          ,  ColorFormats.Gbrpf32Le
          ,  ColorFormats.Gbrp9Be
          ,  ColorFormats.Gbrp9Le
          ,  ColorFormats.Gbrap10Be
          ,  ColorFormats.Gbrap10Le
          ,  ColorFormats.Gbrap12Be
          ,  ColorFormats.Gbrap12Le
          ,  ColorFormats.Gbrap16Be
          ,  ColorFormats.Gbrap16Le
          ,  ColorFormats.Gbrapf32Be
          ,  ColorFormats.Gbrapf32Le
          ,  ColorFormats.Gbrap
            })
        };
        /// <summary>
        /// The output pin reuses the name "default" and index 0, but it is a separate array from
        /// the input list.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new[]
            {
                ColorFormats.None
            })
        };
        /// <summary>
        /// These three flags follow the pins in the base constructor call, so they must stay in the
        /// order slice threading, timeline, commands.
        /// </summary>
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

        /// <summary>
        /// Get-only and assigned once in the static constructor, so every instance is given the
        /// same collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        static negate()
        {
            // Options are added to a local collection, and the property is assigned only after
            // both are in it.
            var optionDefinitions = new OptionDefCollection();
            // A flags option typed by componentsEnum with a null default. The components property
            // converts between the stored string and the enum.
            optionDefinitions.Add(new OptionDefFlags("components"    ,"set components to negate" ,null  ,ConstFlags1 ,typeof(negate.componentsEnum)));
            // Defaults to false, and the DefaultValue attribute on negate_alpha repeats that.
            optionDefinitions.Add(new OptionDefBool ("negate_alpha"  ,"the negate_alpha"         ,false ,ConstFlags1));
            // Must stay the last step, so the property only ever holds the complete set of
            // definitions.
            OptionDefinitions = optionDefinitions;
        }
        /// <summary>
        /// Setting y | u (bits 1 and 2, together 3) stores the string that FlagsConverter builds
        /// for that mix, and reading the property parses that string back into the enum.
        /// </summary>
        [Description("Set components to negate")][DefaultValue(null)]
        
        
        public negate.componentsEnum? components { get { return FlagsConverter.ParseAsFlags<negate.componentsEnum>(Options.Flags["components"]) ; } set { Options.Flags["components"] = FlagsConverter.ToFlagsString<negate.componentsEnum>(value); } }
        
        /// <summary>
        /// The key "negate_alpha" must stay identical to the one registered above, or the property
        /// and the definition refer to different entries.
        /// </summary>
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
            /// <summary>
            /// Since none is 0, combining it with other members changes nothing: none | y equals y.
            /// </summary>
            [Description("No flag is set")]           none      = 0,
            /// <summary>
            /// y, u and v take the three lowest bits, so choosing u and v alone gives 2 | 4 = 6.
            /// </summary>
            [Description("Set luma component")]        y     = 1 << 0,
            [Description("Set u component")]           u     = 1 << 1,
            [Description("Set v component")]           v     = 1 << 2,
            /// <summary>
            /// r, g and b take bits 3 to 5, so all three together give 8 | 16 | 32 = 56.
            /// </summary>
            [Description("Set red component")]         r     = 1 << 3,
            [Description("Set green component")]       g     = 1 << 4,
            [Description("Set blue component")]        b     = 1 << 5,
            /// <summary>
            /// The a bit (value 64) belongs to the components flags and is separate from
            /// negate_alpha, which is a bool option of its own.
            /// </summary>
            [Description("Set alpha component")]       a     = 1 << 6,
        }  
    }
}
