/*
 * Declares the morpho video filter for the wrapper layer: its key and description, two video
 * inputs and one output with their accepted color formats, three integer options, and typed
 * properties over those options. The static constructor builds the option table once for the type.
 * Each instance then passes that table, the pin arrays and the feature flags to VideoFilterBase.
 * The mode and structure properties convert the stored integers to the nested enums and back,
 * while planes stays a plain nullable integer. All values live in the base Options store under the
 * same keys used in the definitions.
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
    /// Sealed, so the pins, flags and option table below are the same for every morpho instance.
    /// </summary>
    [Serializable]
    public sealed class morpho : VideoFilterBase
    {
        /// <summary>
        /// Every option definition in this class uses this value, which combines the VideoParam and
        /// Filtering flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =  AvOptionFlags.VideoParam  | AvOptionFlags.Filtering;
        private const string ConstKey        =  "morpho";
        private const string ConstDescription = "Apply Morphological filter";
        /// <summary>
        /// The default input at index 0 lists the formats it accepts, while the structure input at
        /// index 1 is built without a format list.
        /// </summary>
        private static readonly InputPin[]  ConstInputs  = 
        {
            new VideoInputPin("default", 0, new []
            {
                ColorFormats.gray
          ,  ColorFormats.yuv420p
          ,  ColorFormats.yuvj422p
          ,  ColorFormats.yuv444p
          ,  ColorFormats.yuv410p
          ,  ColorFormats.yuv411p
          ,  ColorFormats.gray16
          ,  ColorFormats.gray16
          ,  ColorFormats.yuv440p
          ,  ColorFormats.yuvj440p
          ,  ColorFormats.yuva420p
            }),
            new VideoInputPin("structure", 1)
        };
        /// <summary>
        /// The single output at index 0 lists the same formats as the default input.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new[]
            {
                ColorFormats.gray
          ,  ColorFormats.yuv420p
          ,  ColorFormats.yuvj422p
          ,  ColorFormats.yuv444p
          ,  ColorFormats.yuv410p
          ,  ColorFormats.yuv411p
          ,  ColorFormats.gray16
          ,  ColorFormats.gray16
          ,  ColorFormats.yuv440p
          ,  ColorFormats.yuvj440p
          ,  ColorFormats.yuva420p
            })
        };
        /// <summary>
        /// The base constructor takes these three flags by position, right after the pins, so their
        /// order in the call must match its signature; all three are off for this filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// The base receives an OptionDefinitions collection that is already filled, because the
        /// static constructor runs before the first instance is built.
        /// </summary>
        public morpho()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {

        }

        public static OptionDefCollection OptionDefinitions { get; }
        /// <summary>
        /// Each entry gives name, help text and default, then the flags, then the lower and upper
        /// bounds; the defaults match the DefaultValue attributes on the properties.
        /// </summary>
        static morpho()
        {
            var optionDefinitions = new OptionDefCollection();
            // The range 0 to 6 covers exactly the seven modeEnum members, from erode at 0 through
            // blackhat at 6.
            optionDefinitions.Add(new OptionDefInt("mode"       ,"set morphological transform" ,0  ,ConstFlags1 ,0  ,6));
            // The default 7 is also the top of the 0 to 7 range.
            optionDefinitions.Add(new OptionDefInt("planes"     ,"set planes to filter"        ,7  ,ConstFlags1 ,0  ,7));
            // The range 0 to 1 matches structureEnum, and the default 1 corresponds to all.
            optionDefinitions.Add(new OptionDefInt("structure"  ,"when to process structures"  ,1  ,ConstFlags1 ,0  ,1));
            // The property is assigned only after all three entries are added, so it never exposes
            // a partly built table.
            OptionDefinitions = optionDefinitions;
        }
        /// <summary>
        /// The getter casts the stored integer to modeEnum and the setter casts back; a null value
        /// stays null in both directions.
        /// </summary>
        [Description("Set morphological transform")][DefaultValue(0)]
        
        
        public morpho.modeEnum? mode { get { return (morpho.modeEnum?)Options.Int["mode"] ; } set { Options.Int["mode"] = (int?)value; } }
        
        /// <summary>
        /// The planes key is read and written as a raw integer with no conversion.
        /// </summary>
        [Description("Set planes to filter")][DefaultValue(7)]
        
        public  int? planes { get { return Options.Int["planes"] ; } set { Options.Int["planes"] = value; } }
        
        /// <summary>
        /// Uses the same cast pattern as mode but with structureEnum; the option key has the same
        /// name as input pin 1.
        /// </summary>
        [Description("When to process structures")][DefaultValue(1)]
        
        
        public morpho.structureEnum? structure { get { return (morpho.structureEnum?)Options.Int["structure"] ; } set { Options.Int["structure"] = (int?)value; } }
        
        
        /// <summary>
        /// Member values line up with the integer range of the mode option, so any stored value
        /// from 0 to 6 casts to a named member.
        /// </summary>
        public enum modeEnum
        {
            [Description("The erode value")]     erode       =  0,
            [Description("The dilate value")]    dilate      =  1,
            [Description("The open value")]      open        =  2,
            [Description("The close value")]     close       =  3,
            [Description("The gradient value")]  gradient    =  4,
            [Description("The tophat value")]    tophat      =  5,
            [Description("The blackhat value")]  blackhat    =  6
        }  
        /// <summary>
        /// The values 0 and 1 are the whole range allowed for the structure option.
        /// </summary>
        public enum structureEnum
        {
            [Description("Process only first structure, ignore rest")]    first       =  0,
            [Description("Process all structure")]                       all         =  1,
        }
    }
}
