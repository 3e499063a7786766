/*
 * Describes the OpenCL unsharp-mask filter in the same shape as unsharp: fixed constants and a
 * static option table go to VideoFilterBase, and typed properties read and write the inherited
 * Options store by key. Unlike unsharp, it declares one input pin and one output pin with the same
 * format set. Its mask diameters are floats from 1 to 23, its amounts run from -10 to 10, and it
 * has no alpha options. Slice threading and timeline support are both off.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;
    using MediaBrowser.Model.Entities;
    using System;
    using System.ComponentModel;

    [Serializable]
    public sealed class unsharp_opencl : VideoFilterBase
    {
        // Flags
        // - AV_OPT_FLAG_VIDEO_PARAM
        // - AV_OPT_FLAG_FILTERING_PARAM
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.VideoParam |
            AvOptionFlags.Filtering;

        // Overrides AVFilter
        // - Name: unsharp_opencl
        // - Description: Apply unsharp mask to input video
        // - Inputs:
        //   - default (V->V) (dynamic)
        // - Outputs:
        //   - default (V->V) (dynamic)
        // - Slice threading: No
        // - Timeline support: No
        private const string ConstKey = "unsharp_opencl";
        private const string ConstDescription = "Apply unsharp mask to input video";

        /// <summary>
        /// There is a single pin named default at index 0. Its format array holds one element that
        /// ORs five ColorFormats members together, rather than five separate elements.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0,
                new[] { ColorFormats.ayuv | ColorFormats.yuv420p | ColorFormats.yuv422p | ColorFormats.yuv444p | ColorFormats.yuyv422 })
        };

        /// <summary>
        /// This output pin lists the same five formats as ConstInputs. Keep the two in step when
        /// editing either one.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0,
                new[] { ColorFormats.ayuv | ColorFormats.yuv420p | ColorFormats.yuv422p | ColorFormats.yuv444p | ColorFormats.yuyv422 })
        };

        /// <summary>
        /// Slice threading and timeline are false here, whereas unsharp sets both to true.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public unsharp_opencl()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// The diameters are OptionDefFloat here, where unsharp uses OptionDefInt, so the matching
        /// properties are float? and read Options.Float. For example, the default of 5 lies inside
        /// 1..23, but 0, which unsharp's table allows, is below this table's lower bound.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefFloat("luma_msize_x", "Set luma mask horizontal diameter (pixels)", 5, ConstFlags1, 1, 23),
                new OptionDefFloat("lx", "Set luma mask horizontal diameter (pixels)", 5, ConstFlags1, 1, 23),
                new OptionDefFloat("luma_msize_y", "Set luma mask vertical diameter (pixels)", 5, ConstFlags1, 1, 23),
                new OptionDefFloat("ly", "Set luma mask vertical diameter (pixels)", 5, ConstFlags1, 1, 23),
                new OptionDefFloat("luma_amount", "Set luma amount (multiplier)", 1, ConstFlags1, -10, 10),
                new OptionDefFloat("la", "Set luma amount (multiplier)", 1, ConstFlags1, -10, 10),
                new OptionDefFloat("chroma_msize_x", "Set chroma mask horizontal diameter (pixels after subsampling)", 5, ConstFlags1, 1, 23),
                new OptionDefFloat("cx", "Set chroma mask horizontal diameter (pixels after subsampling)", 5, ConstFlags1, 1, 23),
                new OptionDefFloat("chroma_msize_y", "Set chroma mask vertical diameter (pixels after subsampling)", 5, ConstFlags1, 1, 23),
                new OptionDefFloat("cy", "Set chroma mask vertical diameter (pixels after subsampling)", 5, ConstFlags1, 1, 23),
                new OptionDefFloat("chroma_amount", "Set chroma amount (multiplier)", 0, ConstFlags1, -10, 10),
                new OptionDefFloat("ca", "Set chroma amount (multiplier)", 0, ConstFlags1, -10, 10),
            };

        /// <summary>
        /// This diameter is stored as a float because its table entry is a float definition.
        /// Switching the property to Options.Int would break that match.
        /// </summary>
        [Description("Set luma mask horizontal diameter (pixels)")]
        [DefaultValue(5)]
        public float? luma_msize_x
        {
            get => Options.Float["luma_msize_x"];
            set => Options.Float["luma_msize_x"] = value;
        }

        /// <summary>
        /// This alias has its own key, "lx". Values set here are kept apart from luma_msize_x.
        /// </summary>
        [Description("Set luma mask horizontal diameter (pixels)")]
        [DefaultValue(5)]
        public float? lx
        {
            get => Options.Float["lx"];
            set => Options.Float["lx"] = value;
        }

        [Description("Set luma mask vertical diameter (pixels)")]
        [DefaultValue(5)]
        public float? luma_msize_y
        {
            get => Options.Float["luma_msize_y"];
            set => Options.Float["luma_msize_y"] = value;
        }

        [Description("Set luma mask vertical diameter (pixels)")]
        [DefaultValue(5)]
        public float? ly
        {
            get => Options.Float["ly"];
            set => Options.Float["ly"] = value;
        }

        /// <summary>
        /// The luma amount defaults to 1 and may range from -10 to 10, a wider span than the -2 to
        /// 5 allowed by unsharp.
        /// </summary>
        [Description("Set luma amount (multiplier)")]
        [DefaultValue(1)]
        public float? luma_amount
        {
            get => Options.Float["luma_amount"];
            set => Options.Float["luma_amount"] = value;
        }

        [Description("Set luma amount (multiplier)")]
        [DefaultValue(1)]
        public float? la
        {
            get => Options.Float["la"];
            set => Options.Float["la"] = value;
        }

        /// <summary>
        /// The chroma diameters share the luma range of 1 to 23 and the luma default of 5.
        /// </summary>
        [Description("Set chroma mask horizontal diameter (pixels after subsampling)")]
        [DefaultValue(5)]
        public float? chroma_msize_x
        {
            get => Options.Float["chroma_msize_x"];
            set => Options.Float["chroma_msize_x"] = value;
        }

        [Description("Set chroma mask horizontal diameter (pixels after subsampling)")]
        [DefaultValue(5)]
        public float? cx
        {
            get => Options.Float["cx"];
            set => Options.Float["cx"] = value;
        }

        [Description("Set chroma mask vertical diameter (pixels after subsampling)")]
        [DefaultValue(5)]
        public float? chroma_msize_y
        {
            get => Options.Float["chroma_msize_y"];
            set => Options.Float["chroma_msize_y"] = value;
        }

        [Description("Set chroma mask vertical diameter (pixels after subsampling)")]
        [DefaultValue(5)]
        public float? cy
        {
            get => Options.Float["cy"];
            set => Options.Float["cy"] = value;
        }

        /// <summary>
        /// The chroma amount defaults to 0, while the luma amount defaults to 1.
        /// </summary>
        [Description("Set chroma amount (multiplier)")]
        [DefaultValue(0)]
        public float? chroma_amount
        {
            get => Options.Float["chroma_amount"];
            set => Options.Float["chroma_amount"] = value;
        }

        /// <summary>
        /// This is the short alias of chroma_amount, stored under its own key "ca".
        /// </summary>
        [Description("Set chroma amount (multiplier)")]
        [DefaultValue(0)]
        public float? ca
        {
            get => Options.Float["ca"];
            set => Options.Float["ca"] = value;
        }
    }
}
