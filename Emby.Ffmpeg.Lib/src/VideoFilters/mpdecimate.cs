/*
 * Declares the mpdecimate video filter: one input and one output, both limited to yuv420p, three
 * integer options and one float option. Nullable properties read and write those options through
 * the base Options store. The static constructor fills the option table before any instance
 * exists. The instance constructor then passes the table to VideoFilterBase together with the pins
 * and the three feature flags, all of which are off.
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
    public sealed class mpdecimate : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 =  AvOptionFlags.VideoParam  | AvOptionFlags.Filtering;
        private const string ConstKey        =  "mpdecimate";
        private const string ConstDescription = "Remove near-duplicate frames";
        /// <summary>
        /// The input and the output both list yuv420p as their only format.
        /// </summary>
        private static readonly InputPin[]  ConstInputs  = 
        {
            new VideoInputPin("default", 0, new []
            {
                ColorFormats.yuv420p
            })
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new[]
            {
                ColorFormats.yuv420p
            })
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// The base receives OptionDefinitions already filled by the static constructor.
        /// </summary>
        public mpdecimate()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {

        }

        public static OptionDefCollection OptionDefinitions { get; }
        static mpdecimate()
        {
            var optionDefinitions = new OptionDefCollection();
            // The bounds run from -768 to 32767; the help text says the sign of the value chooses
            // between a cap on consecutive drops and a minimum gap between drops, and the default
            // 0 is neither positive nor negative.
            optionDefinitions.Add(new OptionDefInt("max"   ,"set the maximum number of consecutive dropped frames (positive), or the minimum interval between dropped frames (negative)" ,0      ,ConstFlags1 ,-768   ,32767));
            // 64*12 gives a default of 768 and 64*16*16 gives an upper bound of 16384; the
            // DefaultValue attribute on hi repeats 768 as a literal, so both must change together.
            optionDefinitions.Add(new OptionDefInt("hi"    ,"set high dropping threshold"  ,64*12  ,ConstFlags1 ,0      ,64*16*16));
            // 64*5 gives a default of 320 under the same 16384 ceiling as hi, and the attribute on
            // lo repeats 320 as a literal.
            optionDefinitions.Add(new OptionDefInt("lo"    ,"set low dropping threshold"   ,64*5   ,ConstFlags1 ,0      ,64*16*16));
            // Unlike the integer entries, this entry passes no bounds, only the default 0.33 and
            // the flags.
            optionDefinitions.Add(new OptionDefFloat("frac","set fraction dropping threshold" ,0.33 ,ConstFlags1));
            OptionDefinitions = optionDefinitions;
        }
        /// <summary>
        /// A null value passes straight through to and from the Options store under the key max.
        /// </summary>
        [Description("Set the maximum number of consecutive dropped frames (positive), or the minimum interval between dropped frames (negative)")][DefaultValue(0)]
        
        public  int? max { get { return Options.Int["max"] ; } set { Options.Int["max"] = value; } }
        
        [Description("Set high dropping threshold")][DefaultValue(768)]
        
        public  int? hi { get { return Options.Int["hi"] ; } set { Options.Int["hi"] = value; } }
        
        [Description("Set low dropping threshold")][DefaultValue(320)]
        
        public  int? lo { get { return Options.Int["lo"] ; } set { Options.Int["lo"] = value; } }
        
        /// <summary>
        /// The property uses Options.Float rather than Options.Int, matching the OptionDefFloat
        /// entry for frac.
        /// </summary>
        [Description("Set fraction dropping threshold")][DefaultValue(0.33)]
        
        public  float? frac { get { return Options.Float["frac"] ; } set { Options.Float["frac"] = value; } }
        
    }
}
