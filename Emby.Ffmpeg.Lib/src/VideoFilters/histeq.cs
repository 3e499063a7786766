/*
 * Declares ffmpeg's histeq filter. Static field and property initializers set up pins restricted
 * to six packed RGB formats and three option definitions, which the instance constructor passes to
 * VideoFilterBase with the fixed key and flags. The strength and intensity properties read and
 * write Options.Float directly, while antibanding goes through Options.Int and is converted to and
 * from the nested enum.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class histeq : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
        
        const string ConstKey = "histeq";
        
        const string ConstDescription = "Apply global color histogram equalization";
        
        /// <summary>
        /// The input and output pins list the same six formats, so the filter accepts and emits
        /// only these RGB layouts, with or without alpha. Changing one list without the other would
        /// let the two pins disagree.
        /// </summary>
        static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, new[] { Emby.Media.Model.Enums.ColorFormats.argb, Emby.Media.Model.Enums.ColorFormats.rgba, Emby.Media.Model.Enums.ColorFormats.abgr, Emby.Media.Model.Enums.ColorFormats.bgra, Emby.Media.Model.Enums.ColorFormats.rgb24, Emby.Media.Model.Enums.ColorFormats.bgr24 }) };
        
        static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new[] { Emby.Media.Model.Enums.ColorFormats.argb, Emby.Media.Model.Enums.ColorFormats.rgba, Emby.Media.Model.Enums.ColorFormats.abgr, Emby.Media.Model.Enums.ColorFormats.bgra, Emby.Media.Model.Enums.ColorFormats.rgb24, Emby.Media.Model.Enums.ColorFormats.bgr24 }) };
        
        /// <summary>
        /// Slice threading is off here, unlike hflip and haldclut.
        /// </summary>
        const bool ConstSliceThreading = false;
        
        const bool ConstTimeline = true;
        
        const bool ConstCommands = false;
        
        public histeq() : 
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        
        /// <summary>
        /// Static initializers run in textual order, so the pin arrays above are set before this
        /// collection, and all three are set before the instance constructor reads them. strength
        /// and intensity are floats bounded to 0 to 1, with defaults 0.2 and 0.21. antibanding is
        /// an enum option bounded to 0 to 2, matching antibandingEnum none through strong.
        /// </summary>
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions {
            get;
        } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection {
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("strength", "Set the strength", 0.2, ConstFlags1, 0, 1),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("intensity", "Set the intensity", 0.21, ConstFlags1, 0, 1),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum("antibanding", "Set the antibanding level", 0, ConstFlags1, 0, 2, typeof(antibandingEnum)),
        };
        
        [Description("Set the strength")]
        [DefaultValue(0.2)]
        public float? strength {
            // Returns the stored value, or null if unset; this accessor does no check against the
            // 0 to 1 bounds.
            get {
                return this.Options.Float["strength"];
            }
            set {
                this.Options.Float["strength"] = ((float?)(value));
            }
        }
        
        [Description("Set the intensity")]
        [DefaultValue(0.21)]
        public float? intensity {
            get {
                return this.Options.Float["intensity"];
            }
            set {
                this.Options.Float["intensity"] = ((float?)(value));
            }
        }
        
        [Description("Set the antibanding level")]
        [DefaultValue(antibandingEnum.none)]
        public antibandingEnum? antibanding {
            get {
                // Null stays null; otherwise the integer is cast, so a stored 2 gives
                // antibandingEnum.strong.
                int? setValue = this.Options.Int["antibanding"];
                if ((setValue.HasValue == false)) {
                    return null;
                }
                else {
                    return ((antibandingEnum)(setValue.GetValueOrDefault()));
                }
            }
            set {
                this.Options.Int["antibanding"] = ((int?)(value));
            }
        }
        
        /// <summary>
        /// Values 0 to 2 must stay aligned with the antibanding definition's bounds of 0 to 2 and
        /// its default of 0.
        /// </summary>
        public enum antibandingEnum {
            
            [Description("Apply no antibanding")]
            none = 0,
            
            [Description("Apply weak antibanding")]
            weak = 1,
            
            [Description("Apply strong antibanding")]
            strong = 2,
        }
    }
}
