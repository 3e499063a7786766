/*
 * Defines the procamp_vaapi video filter for the filter model, with one video input pin, one video
 * output pin, and no slice threading, timeline or command support. Its constants and the static
 * option table are handed to the base constructor. Each property reads and writes the inherited
 * Options store under the same key string its definition uses, so a short key and a long key for
 * one setting are separate entries.
 */
using System;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class procamp_vaapi : VideoFilterBase
    {
        /// <summary>
        /// Shared flag set given to every option definition below.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "procamp_vaapi";
        private const string ConstDescription = "ProcAmp (color balance) adjustments for hue, saturation, brightness, contrast";
        /// <summary>
        /// Both pins pass an empty ColorFormats array, so no formats are listed on either pin.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
            {
                new VideoInputPin("default", 0, new ColorFormats[0])
            };
        private static readonly OutputPin[] ConstOutputs =
            {
                new VideoOutputPin("default", 0, new ColorFormats[0])
            };
        /// <summary>
        /// These three false values go to the base constructor in this order: slice threading,
        /// timeline, commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// OptionDefinitions is a static auto-property, so its collection is built once and the
        /// same instance is passed for every filter object.
        /// </summary>
        public procamp_vaapi() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {

        }

        /// <summary>
        /// The new modifier hides the base member of the same name. Ranges are brightness -100 to
        /// 100 (default 0), saturation and contrast 0 to 10 (default 1), hue -180 to 180 (default
        /// 0), and threads 0 to int.MaxValue (default 0). For extra_hw_frames the default -1 is
        /// also its lower bound.
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefFloat("b", "Output video brightness", (float?)(0.0), ConstFlags1, (float?)(-100.0), (float?)(100)), 
            new OptionDefFloat("brightness", "Output video brightness", (float?)(0.0), ConstFlags1, (float?)(-100.0), (float?)(100)), 
            new OptionDefFloat("s", "Output video saturation", (float?)(1.0), ConstFlags1, (float?)(0.0), (float?)(10)), 
            new OptionDefFloat("saturatio", "Output video saturation", (float?)(1.0), ConstFlags1, (float?)(0.0), (float?)(10)), 
            new OptionDefFloat("c", "Output video contrast", (float?)(1.0), ConstFlags1, (float?)(0.0), (float?)(10)), 
            new OptionDefFloat("contrast", "Output video contrast", (float?)(1.0), ConstFlags1, (float?)(0.0), (float?)(10)), 
            new OptionDefFloat("h", "Output video hue", (float?)(0.0), ConstFlags1, (float?)(-180.0), (float?)(180)), 
            new OptionDefFloat("hue", "Output video hue", (float?)(0.0), ConstFlags1, (float?)(-180.0), (float?)(180)), 
            new OptionDefInt("threads", "Allowed number of threads", (int?)(0), ConstFlags1, (int?)(0), (int?)(int.MaxValue)), 
            new OptionDefInt("extra_hw_frames", "Number of extra hardware frames to allocate for the user", (int?)(-1), ConstFlags1, (int?)(-1), (int?)(int.MaxValue))
        };

        [Description("Output video brightness"), DefaultValue(0)]
        public float? BrightnessShortKey
        {
            // Uses the literal "b", so this entry is separate from the one under "brightness".
            get { return Options.Float["b"]; }
            set { Options.Float["b"] = value; }
        }

        [Description("Output video brightness"), DefaultValue(0)]
        public float? brightness
        {
            // nameof ties the key to the property name, so renaming the property changes the
            // option key and breaks its match with the definition above.
            get { return Options.Float[nameof(brightness)]; }
            set { Options.Float[nameof(brightness)] = value; }
        }

        [Description("Output video saturation"), DefaultValue(1)]
        public float? SaturationShortKey
        {
            get { return Options.Float["s"]; }
            set { Options.Float["s"] = value; }
        }

        [Description("Output video saturation"), DefaultValue(1)]
        public float? saturatio
        {
            // nameof(saturatio) yields "saturatio", which matches the definition key as written.
            get { return Options.Float[nameof(saturatio)]; }
            set { Options.Float[nameof(saturatio)] = value; }
        }

        [Description("Output video contrast"), DefaultValue(1)]
        public float? ContrastShortKey
        {
            get { return Options.Float["c"]; }
            set { Options.Float["c"] = value; }
        }

        [Description("Output video contrast"), DefaultValue(1)]
        public float? contrast
        {
            get { return Options.Float[nameof(contrast)]; }
            set { Options.Float[nameof(contrast)] = value; }
        }

        [Description("Output video hue"), DefaultValue(0)]
        public float? HueShortKey
        {
            // Hue values are stored under "h", apart from the "hue" entry.
            get { return Options.Float["h"]; }
            set { Options.Float["h"] = value; }
        }

        [Description("Output video hue"), DefaultValue(0)]
        public float? hue
        {
            get { return Options.Float[nameof(hue)]; }
            set { Options.Float[nameof(hue)] = value; }
        }

        [Description("Allowed number of threads"), DefaultValue(0)]
        public int? threads
        {
            // Integer options use the Int store rather than the Float store.
            get { return Options.Int[nameof(threads)]; }
            set { Options.Int[nameof(threads)] = value; }
        }

        [Description("Number of extra hardware frames to allocate for the user"), DefaultValue(-1)]
        public int? extra_hw_frames
        {
            // Reading this may return -1, the default given in the definition table.
            get { return Options.Int[nameof(extra_hw_frames)]; }
            set { Options.Int[nameof(extra_hw_frames)] = value; }
        }
    }
}
