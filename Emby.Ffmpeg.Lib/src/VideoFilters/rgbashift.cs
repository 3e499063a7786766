/*
 * Describes the rgbashift filter, which works on rgba frames only, with slice threading and
 * timeline on. Eight nullable integer properties hold a horizontal and a vertical shift for each
 * of red, green, blue and alpha. An edge property maps edgeEnum to an integer. All of them read
 * and write the Options.Int store under their own short keys. The option table passed to the base
 * is empty, so these keys have no definition entry in this class.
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
    /// <summary>
    /// Shift RGBA
    /// </summary>
    [Serializable]
    public sealed class rgbashift : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "rgbashift";
        private const string ConstDescription = "Shift RGBA";
        /// <summary>
        /// Both pins list only rgba.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, new [] { ColorFormats.rgba })
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new [] { ColorFormats.rgba })
        };
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public rgbashift()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// This empty collection is the table the constructor hands to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
        };
        
        /// <summary>
        /// smear is 0 and wrap is 1, the integers stored under the edge key.
        /// </summary>
        public enum edgeEnum
        {
            [Description("The smear value")]
            smear = 0,
            [Description("The wrap value")]
            wrap = 1
        }

        /// <summary>
        /// Shift red horizontally
        /// Min: -255
        /// Max: 255
        /// Default: 0
        /// </summary>
        [Description("Shift red horizontally")]
        [DefaultValue(0)]
        public int? rh
        {
            get
            {
                // The value is stored as given, for example -10 or 10, and null is stored as null.
                // The same pattern holds for every shift property below.
                return (Options.Int["rh"]);
            }
            set
            {
                Options.Int["rh"] = (value);
            }
        }
        
        /// <summary>
        /// Shift red vertically
        /// Min: -255
        /// Max: 255
        /// Default: 0
        /// </summary>
        [Description("Shift red vertically")]
        [DefaultValue(0)]
        public int? rv
        {
            get
            {
                // Vertical shift of the red channel, under the key rv.
                return (Options.Int["rv"]);
            }
            set
            {
                Options.Int["rv"] = (value);
            }
        }
        
        /// <summary>
        /// Shift green horizontally
        /// Min: -255
        /// Max: 255
        /// Default: 0
        /// </summary>
        [Description("Shift green horizontally")]
        [DefaultValue(0)]
        public int? gh
        {
            get
            {
                // Horizontal shift of the green channel, under the key gh.
                return (Options.Int["gh"]);
            }
            set
            {
                Options.Int["gh"] = (value);
            }
        }
        
        /// <summary>
        /// Shift green vertically
        /// Min: -255
        /// Max: 255
        /// Default: 0
        /// </summary>
        [Description("Shift green vertically")]
        [DefaultValue(0)]
        public int? gv
        {
            get
            {
                // Vertical shift of the green channel, under the key gv.
                return (Options.Int["gv"]);
            }
            set
            {
                Options.Int["gv"] = (value);
            }
        }
        
        /// <summary>
        /// Shift blue horizontally
        /// Min: -255
        /// Max: 255
        /// Default: 0
        /// </summary>
        [Description("Shift blue horizontally")]
        [DefaultValue(0)]
        public int? bh
        {
            get
            {
                // Horizontal shift of the blue channel, under the key bh.
                return (Options.Int["bh"]);
            }
            set
            {
                Options.Int["bh"] = (value);
            }
        }
        
        /// <summary>
        /// Shift blue vertically
        /// Min: -255
        /// Max: 255
        /// Default: 0
        /// </summary>
        [Description("Shift blue vertically")]
        [DefaultValue(0)]
        public int? bv
        {
            get
            {
                // Vertical shift of the blue channel, under the key bv.
                return (Options.Int["bv"]);
            }
            set
            {
                Options.Int["bv"] = (value);
            }
        }
        
        /// <summary>
        /// Shift alpha horizontally
        /// Min: -255
        /// Max: 255
        /// Default: 0
        /// </summary>
        [Description("Shift alpha horizontally")]
        [DefaultValue(0)]
        public int? ah
        {
            get
            {
                // Horizontal shift of the alpha channel, under the key ah.
                return (Options.Int["ah"]);
            }
            set
            {
                Options.Int["ah"] = (value);
            }
        }
        
        /// <summary>
        /// Shift alpha vertically
        /// Min: -255
        /// Max: 255
        /// Default: 0
        /// </summary>
        [Description("Shift alpha vertically")]
        [DefaultValue(0)]
        public int? av
        {
            get
            {
                // Vertical shift of the alpha channel, under the key av.
                return (Options.Int["av"]);
            }
            set
            {
                Options.Int["av"] = (value);
            }
        }
        
        /// <summary>
        /// Set edge operation
        /// Default: 0
        /// </summary>
        [Description("Set edge operation")]
        [DefaultValue(0)]
        public edgeEnum? edge
        {
            get
            {
                // A missing edge value stays null rather than becoming smear.
                var value = Options.Int["edge"];
                // The enum cast does not check membership, so a stored 2 would come back as
                // (edgeEnum)2.
                return value.HasValue ? (edgeEnum?)value.Value : null;
            }
            set
            {
                // Null is stored as null; otherwise smear is stored as 0 and wrap as 1.
                Options.Int["edge"] = (value.HasValue ? ((int)value.Value) : (null));
            }
        }
    
    }
}
