/*
 * Describes the "erosion" filter: one gray-only video input pin and one output pin, slice
 * threading and timeline on, and five integer options. The static constructor registers
 * "coordinates" and four per-plane thresholds, and each typed property reads or writes the
 * per-instance Options store under the same key.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Options.Indexers;
namespace Emby.Ffmpeg.Lib.VideoFilters {
    [Serializable]
    public sealed class erosion : VideoFilterBase {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam|AvOptionFlags.Filtering;
        private const string ConstKey = "erosion";
        private const string ConstDescription = "Apply erosion effect";
        private static readonly InputPin[] ConstInputs = new InputPin[]{new VideoInputPin("default", 0, new[]{ColorFormats.gray,})};
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]{new VideoOutputPin("default", 0, new[]{ColorFormats.gray,})};
        /// <summary>
        /// Slice threading and timeline are both on; runtime commands are off.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        public erosion():base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions){}
        #region Properties

        public static OptionDefCollection OptionDefinitions {get;}

        /// <summary>Set coordinates</summary>
        [DefaultValue(255)]
        [Description("Set coordinates")]
        public int? coordinates {
            // Declared 0–255 with default 255, which is all eight low bits set (binary 11111111).
            get => Options.Int[nameof(coordinates)];
            set => Options.Int[nameof(coordinates)] = value;
        }

        /// <summary>Set threshold for 1st plane</summary>
        [DefaultValue(65535)]
        [Description("Set threshold for 1st plane")]
        public int? threshold0 {
            // Each threshold is declared 0–65535 with default 65535, the top of its range;
            // threshold0 to threshold3 differ only in key and description.
            get => Options.Int[nameof(threshold0)];
            set => Options.Int[nameof(threshold0)] = value;
        }

        /// <summary>Set threshold for 2nd plane</summary>
        [DefaultValue(65535)]
        [Description("Set threshold for 2nd plane")]
        public int? threshold1 {
            get => Options.Int[nameof(threshold1)];
            set => Options.Int[nameof(threshold1)] = value;
        }

        /// <summary>Set threshold for 3rd plane</summary>
        [DefaultValue(65535)]
        [Description("Set threshold for 3rd plane")]
        public int? threshold2 {
            get => Options.Int[nameof(threshold2)];
            set => Options.Int[nameof(threshold2)] = value;
        }

        /// <summary>Set threshold for 4th plane</summary>
        [DefaultValue(65535)]
        [Description("Set threshold for 4th plane")]
        public int? threshold3 {
            get => Options.Int[nameof(threshold3)];
            set => Options.Int[nameof(threshold3)] = value;
        }

        #endregion
        static erosion() {
            var list_7460523=new OptionDefCollection();
            // Definitions are added in the order coordinates, threshold0 to threshold3; their keys
            // must match the nameof strings used by the properties.
            list_7460523.Add(new OptionDefInt("coordinates", "set coordinates", (255),  ConstFlags1, (0), (255)));
            list_7460523.Add(new OptionDefInt("threshold0", "set threshold for 1st plane", (65535),  ConstFlags1, (0), (65535)));
            list_7460523.Add(new OptionDefInt("threshold1", "set threshold for 2nd plane", (65535),  ConstFlags1, (0), (65535)));
            list_7460523.Add(new OptionDefInt("threshold2", "set threshold for 3rd plane", (65535),  ConstFlags1, (0), (65535)));
            list_7460523.Add(new OptionDefInt("threshold3", "set threshold for 4th plane", (65535),  ConstFlags1, (0), (65535)));
            // Assigned once, after all five definitions are added.
            OptionDefinitions=list_7460523;
        }
    }
}
