/*
 * Describes the chromashift filter, which shifts the chroma planes, to the video filter framework.
 * Its static OptionDefinitions property is initialized inline with five definitions: four integer
 * shifts limited to -255 through 255, and an edge enum limited to 0 through 1, all flagged with
 * ConstFlags1. The constructor passes that collection, with the constant key, pins and flags, to
 * VideoFilterBase. The properties read and write the same five names in the inherited Options
 * store.
 */
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class chromashift
        : VideoFilterBase
    {
        #region Enumerations

        /// <summary>
        /// smear is 0 and wrap is 1, which matches the 0 to 1 range and the default of 0 given to
        /// the "edge" definition.
        /// </summary>
        public enum edgeEnum
        {
            [Description("The smear value")]
            smear = 0,
            [Description("The wrap value")]
            wrap = 1
        }

        #endregion Enumerations

        #region Constructors

        public chromashift()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region FFmpeg Filter Properties

        private const AvOptionFlags
            ConstFlags1 = AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_FILTERING_PARAM;

        private const string
            ConstKey = "chromashift";

        private const string
            ConstDescription = "Shift chroma";

        private static readonly InputPin[]
            ConstInputs = new InputPin[] {
                new VideoInputPin ("default", 0, NvencSupport.supportedPixelFormats())
    };

        private static readonly OutputPin[]
            ConstOutputs = new OutputPin[] {
                new VideoOutputPin ("default", 0, NvencSupport.supportedPixelFormats())
    };

        private const bool
            ConstSliceThreading = true;

        private const bool
            ConstTimeline = true;

        private const bool
            ConstCommands = false;

        /// <summary>
        /// The initializer runs during type initialization, before any instance constructor reads
        /// OptionDefinitions, so the base receives the filled collection. The edge definition is
        /// tied to edgeEnum through typeof, and the enum's values must stay inside its declared 0
        /// to 1 range.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("cbh", "Shift chroma-blue horizontally", 0, ConstFlags1, -255, 255),
            new OptionDefInt("cbv", "Shift chroma-blue vertically", 0, ConstFlags1, -255, 255),
            new OptionDefInt("crh", "Shift chroma-red horizontally", 0, ConstFlags1, -255, 255),
            new OptionDefInt("crv", "Shift chroma-red vertically", 0, ConstFlags1, -255, 255),
            new OptionDefEnum("edge", "Set edge operation", 0, ConstFlags1, 0, 1, typeof(edgeEnum)),
        };

        #endregion FFmpeg Filter Properties

        #region FFmpeg Options Properties

        /// <summary>
        /// Each shift is declared as an integer from -255 to 255 with a default of 0, so the
        /// default cbh of 0 requests no horizontal chroma-blue shift.
        /// </summary>
        [Description("Shift chroma-blue horizontally")]
        [DefaultValue(0)]
        public int? cbh
        {
            get => Options.Int["cbh"];
            set => Options.Int["cbh"] = value;
        }

        [Description("Shift chroma-blue vertically")]
        [DefaultValue(0)]
        public int? cbv
        {
            get => Options.Int["cbv"];
            set => Options.Int["cbv"] = value;
        }

        [Description("Shift chroma-red horizontally")]
        [DefaultValue(0)]
        public int? crh
        {
            get => Options.Int["crh"];
            set => Options.Int["crh"] = value;
        }

        [Description("Shift chroma-red vertically")]
        [DefaultValue(0)]
        public int? crv
        {
            get => Options.Int["crv"];
            set => Options.Int["crv"] = value;
        }

        [Description("Set edge operation")]
        [DefaultValue(edgeEnum.smear)]
        public edgeEnum? edge
        {
            // A stored 1 reads back as wrap, and writing smear stores 0.
            get => (edgeEnum?)Options.Int["edge"];
            set => Options.Int["edge"] = (int?)value;
        }

        #endregion FFmpeg Options Properties
    }
}
