/*
 * Wraps ffmpeg's colormap filter. It takes a main stream plus source and target streams, all
 * planar GBR with or without alpha, and produces one output in those formats. The static
 * constructor registers a patch size, a patch count and two enum options, and the instance
 * constructor hands them to VideoFilterBase. The enum properties store ints and convert them to
 * typeEnum and kernelEnum, whose numbers must match the EnumValueCollection entries.
 * System.Drawing supplies the Size type used for patch_size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Options are reached through the inherited Options store, with one typed sub-store per option
    /// kind: ImageSize and Int here.
    /// </summary>
    [Serializable]
    public sealed class colormap : VideoFilterBase
    {
        #region Constructors

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        // Base Elements
        private const string ConstKey = "colormap";
        private const string ConstDescription = "Apply custom Color Maps to video stream";

        // Pins
        private static readonly InputPin[] ConstInputs =
        {
            // InputPin 0
            new VideoInputPin("default", 0, new[] { ColorFormats.gbrp, ColorFormats.gbrap}),
            // InputPin 1
            new VideoInputPin("source", 1, new[] { ColorFormats.gbrp, ColorFormats.gbrap}),
            // InputPin 2
            new VideoInputPin("target", 2, new[] { ColorFormats.gbrp, ColorFormats.gbrap}),

        };
        /// <summary>
        /// There is only one output pin, in the same two formats as the three inputs.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            // OutputPin 0
            new VideoOutputPin("default", 0, new[] { ColorFormats.gbrp, ColorFormats.gbrap}),
        };

        // Supports Slices
        private const bool ConstSliceThreading = true;
        // Supports Timeline
        private const bool ConstTimeline = true;
        // Supports Commands
        private const bool ConstCommands = false;

        /// <summary>
        /// Fills OptionDefinitions before any instance is built, since the runtime runs a static
        /// constructor before the first instance.
        /// </summary>
        static colormap()
        {
            var a = new OptionDefCollection();
            // patch_size has a null default and no range in its definition.
            a.Add(new OptionDefImageSize("patch_size", "set patch size", null, ConstFlags1));
            // The patch count ranges from 0 to 64 and defaults to 0, its minimum.
            a.Add(new OptionDefInt("nb_patches", "set number of patches", 0, ConstFlags1, 0, 64));
            // type defaults to 1, the absolute entry, not to the first entry, 0.
            a.Add(new OptionDefEnum("type", "set the target type used", 1, ConstFlags1, 0, 1, null, new EnumValueCollection { { 0, "relative", "the target colors are relative", ConstFlags1 }, { 1, "absolute", "the target colors are absolute", ConstFlags1 }, }));
            // kernel defaults to 0, the plain euclidean measure. 1 selects the weighted one.
            a.Add(new OptionDefEnum("kernel", "set the kernel used for measuring color difference", 0, ConstFlags1, 0, 1, null, new EnumValueCollection { { 0, "euclidean", "square root of sum of squared differences", ConstFlags1 }, { 1, "weuclidean", "weighted square root of sum of squared differences", ConstFlags1 }, }));
            OptionDefinitions = a;
        }

        /// <summary>
        /// Passes literals true, true, false, which equal ConstSliceThreading, ConstTimeline and
        /// ConstCommands in order.
        /// </summary>
        public colormap()
            : base(
                  ConstKey,
                  ConstDescription,
                  ConstInputs,
                  ConstOutputs,
                  true,
                  true,
                  false,
                  OptionDefinitions)
        { }
        #endregion

        #region Option Definitions

        public static OptionDefCollection OptionDefinitions { get; }

        #endregion

        #region Option Properties

        [Description("Set patch size")]
        [DefaultValue(null)]
        public Size? patch_size
        {
            // Reads the nullable Size stored under "patch_size" in the ImageSize store.
            get => Options.ImageSize[nameof(patch_size)];
            set => Options.ImageSize[nameof(patch_size)] = value;
        }

        [Description("Set number of patches")]
        [DefaultValue(0)]
        public int? nb_patches
        {
            // Stored as a nullable int keyed "nb_patches". The 0 to 64 range lives in the
            // definition, not in this setter.
            get => Options.Int[nameof(nb_patches)];
            set => Options.Int[nameof(nb_patches)] = value;
        }

        /// <summary>
        /// Numbers must stay equal to the type entries in the static constructor, because the
        /// property casts the stored int directly.
        /// </summary>
        public enum typeEnum
        {
            [Description("The target colors are relative")]
            relative = 0,
            [Description("The target colors are absolute")]
            absolute = 1
        }

        [Description("Set the target type used")]
        [DefaultValue(1)]
        public typeEnum? type
        {
            // A null stored value reads as null. A stored 0 reads as relative and a stored 1 as
            // absolute.
            get => Options.Int[nameof(type)] == null
                   ? null
                   : (typeEnum?)Options.Int[nameof(type)];
            set => Options.Int[nameof(type)] = value == null ? null : (int?)value;
        }

        /// <summary>
        /// Mirrors the kernel entries' numbers: 0 and 1.
        /// </summary>
        public enum kernelEnum
        {
            [Description("Square root of sum of squared differences")]
            euclidean = 0,
            [Description("Weighted square root of sum of squared differences")]
            weuclidean = 1
        }

        [Description("Set the kernel used for measuring color difference")]
        [DefaultValue(0)]
        public kernelEnum? kernel
        {
            // Same null-then-cast pattern as type: a stored 1 reads as weuclidean.
            get => Options.Int[nameof(kernel)] == null
                   ? null
                   : (kernelEnum?)Options.Int[nameof(kernel)];
            // Writing kernelEnum.weuclidean stores 1, and writing null stores null.
            set => Options.Int[nameof(kernel)] = value == null ? null : (int?)value;
        }
        #endregion
    }
}
