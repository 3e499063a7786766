/*
 * Describes the chromakey_cuda filter, a GPU accelerated chromakey, to the video filter framework.
 * The static constructor fills OptionDefinitions with the color, similarity, blend and yuv
 * definitions and their ranges before any instance exists. Each instance constructor then passes
 * that collection, with the key, the nv12-only pins and the flags, to VideoFilterBase. The
 * properties read and write those four entries in the inherited Options store.
 */
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class chromakey_cuda
        : VideoFilterBase
    {
        #region Enumerations

        #endregion Enumerations

        #region Constructors

        public chromakey_cuda()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region FFmpeg Filter Properties

        /// <summary>
        /// These flags are attached to every option definition built in the static constructor
        /// below.
        /// </summary>
        private const AvOptionFlags
            ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string
            ConstKey = "chromakey_cuda";

        private const string
            ConstDescription = "GPU accelerated chromakey filter";

        /// <summary>
        /// These pins declare a single nv12 format rather than the shared format list, so both
        /// input and output are limited to nv12.
        /// </summary>
        private static readonly InputPin[]
            ConstInputs = new InputPin[] {
                new VideoInputPin("default", 0, new ColorFormats[] { ColorFormats.nv12 })
            };

        private static readonly OutputPin[]
            ConstOutputs = new OutputPin[] {
                new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.nv12 })
            };

        /// <summary>
        /// C# runs this once, before the first instance is created, so the OptionDefinitions passed
        /// to the base constructor is already filled.
        /// </summary>
        static chromakey_cuda()
        {
            var optionDefCollection = new OptionDefCollection();
            optionDefCollection.Add(new OptionDefColor("color", @"set the chromakey key color", null, ConstFlags1));
            // Similarity is bounded from 0.01 to 1 with a default of 0.01, so the default sits at
            // the lowest allowed value. Blend, on the next line, runs from 0 to 1 with a default
            // of 0.
            optionDefCollection.Add(new OptionDefFloat("similarity", @"set the chromakey similarity value", 0.01d, ConstFlags1, 0.01d, 1d));
            optionDefCollection.Add(new OptionDefFloat("blend", @"set the chromakey key blend value", 0.0f, ConstFlags1, 0f, 1f));
            optionDefCollection.Add(new OptionDefBool("yuv", @"color parameter is in yuv instead of rgb", false, @"False", ConstFlags1));
            OptionDefinitions = optionDefCollection;
        }

        /// <summary>
        /// This filter declares slice threading, timeline and commands all off, unlike the true
        /// settings its pins and options might suggest elsewhere.
        /// </summary>
        private const bool
            ConstSliceThreading = false;

        private const bool
            ConstTimeline = false;

        private const bool
            ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        #endregion FFmpeg Filter Properties

        #region FFmpeg Options Properties

        [Description("Set the chromakey key color")]
        [DefaultValue(null)]
        public string color
        {
            get => Options.Color["color"];
            set => Options.Color["color"] = value;
        }

        [Description("Set the chromakey similarity value")]
        [DefaultValue(0.01d)]
        public float? similarity
        {
            get => Options.Float["similarity"];
            set => Options.Float["similarity"] = value;
        }

        [Description("Set the chromakey key blend value")]
        [DefaultValue(0d)]
        public float? blend
        {
            get => Options.Float["blend"];
            set => Options.Float["blend"] = value;
        }

        [Description("Color parameter is in yuv instead of rgb")]
        [DefaultValue(false)]
        public bool? yuv
        {
            get => Options.Bool["yuv"];
            set => Options.Bool["yuv"] = value;
        }

        #endregion FFmpeg Options Properties
    }
}
