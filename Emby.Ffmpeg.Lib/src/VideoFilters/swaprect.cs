/*
 * Describes one video filter to the base filter model: a fixed key and description, one video
 * input pin, one video output pin, feature switches, and six string options for a shared width and
 * height and two top-left corners. The constructor passes all of this static metadata to
 * VideoFilterBase. Each option property then reads or writes its value in the base class's Options
 * store under the same name its definition uses. Values stay strings here, and this class neither
 * parses nor range-checks them.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Filter Name swaprect
    /// 
    /// Swap 2 rectangular objects in video
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class swaprect : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
    {

        /// <summary>
        /// All six option definitions below carry this single flag value, with both the Video and
        /// Filtering bits set.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((Emby.Ffmpeg.Model.Enums.AvOptionFlags.Video | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering)));
        /// <summary>
        /// Key handed to the base constructor as the filter's name.
        /// </summary>
        private const string ConstKey = "swaprect";
        private const string ConstDescription = "Swap 2 rectangular objects in video";
        /// <summary>
        /// Single video input pin named "default". This static array is the same instance for every
        /// swaprect created, so changing its contents would affect all of them.
        /// </summary>
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs = new Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] {
                new Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin("default", Emby.Ffmpeg.Model.Enums.AvMediaType.AVMEDIA_TYPE_VIDEO)};
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs = new Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] {
                new Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin("default", Emby.Ffmpeg.Model.Enums.AvMediaType.AVMEDIA_TYPE_VIDEO)};
        /// <summary>
        /// These switches go positionally to the base constructor: slice threading off, timeline
        /// on, runtime commands off. Swapping their positions in the base call would assign the
        /// wrong feature.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// swaprect constructor
        /// </summary>
        public swaprect() : 
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Static field initializers run before the constructor first runs, so this collection is
        /// ready when the constructor reads OptionDefinitions. It is built once and shared by all
        /// instances. None of the six definitions sets a DefaultValue, matching the null
        /// DefaultValueAttribute on each property.
        /// </summary>
        private static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection ConstOptions = new OptionDefCollection(new[] {
                    new Emby.Ffmpeg.Model.Options.Definitions.StringOptionDef("w", ConstFlags1)
                    {
                        Description = "Set rect width",
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.StringOptionDef("h", ConstFlags1)
                    {
                        Description = "Set rect height",
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.StringOptionDef("x1", ConstFlags1)
                    {
                        Description = "Set 1st rect x top left coordinate",
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.StringOptionDef("y1", ConstFlags1)
                    {
                        Description = "Set 1st rect y top left coordinate",
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.StringOptionDef("x2", ConstFlags1)
                    {
                        Description = "Set 2nd rect x top left coordinate",
                    },
                    new Emby.Ffmpeg.Model.Options.Definitions.StringOptionDef("y2", ConstFlags1)
                    {
                        Description = "Set 2nd rect y top left coordinate",
                    }});

        /// <summary>
        /// swaprect OptionDefinitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions
        {
            // Returns the shared static field itself, so the constructor and every caller see the
            // same definitions.
            get { return ConstOptions; }
        }

        /// <summary>
        /// Set rect width
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [System.ComponentModel.Description("Set rect width")]
        public string w
        {
            // Casts the base Options to BaseOptions and reads the string stored under "w". The key
            // must match the definition name in ConstOptions, or the property and the definition
            // no longer refer to the same option.
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("w")]; }
            // Stores the value as given, including null or non-numeric text, with no check against
            // the frame size.
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("w")] = value; }
        }

        /// <summary>
        /// Set rect height
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [System.ComponentModel.Description("Set rect height")]
        public string h
        {
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("h")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("h")] = value; }
        }

        /// <summary>
        /// Set 1st rect x top left coordinate
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [System.ComponentModel.Description("Set 1st rect x top left coordinate")]
        public string x1
        {
            // x1 and y1 give the first rectangle's top-left corner and x2 and y2 the second's,
            // while both rectangles share the w and h values.
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("x1")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("x1")] = value; }
        }

        /// <summary>
        /// Set 1st rect y top left coordinate
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [System.ComponentModel.Description("Set 1st rect y top left coordinate")]
        public string y1
        {
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("y1")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("y1")] = value; }
        }

        /// <summary>
        /// Set 2nd rect x top left coordinate
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [System.ComponentModel.Description("Set 2nd rect x top left coordinate")]
        public string x2
        {
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("x2")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("x2")] = value; }
        }

        /// <summary>
        /// Set 2nd rect y top left coordinate
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [System.ComponentModel.Description("Set 2nd rect y top left coordinate")]
        public string y2
        {
            get { return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("y2")]; }
            set { ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)(Options)).String[("y2")] = value; }
        }
    }
}
