/*
 * Describes the "entropy" measuring filter: one gray-only video input pin and one output pin,
 * timeline support, and one enum option "mode" stored as an integer. The static constructor
 * registers that option before any instance passes OptionDefinitions to VideoFilterBase.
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
    public sealed class entropy : VideoFilterBase {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam|AvOptionFlags.Filtering;
        private const string ConstKey = "entropy";
        private const string ConstDescription = "Measure video frames entropy";
        private static readonly InputPin[] ConstInputs = new InputPin[]{new VideoInputPin("default", 0, new[]{ColorFormats.gray, })};
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]{new VideoOutputPin("default", 0, new[]{ColorFormats.gray, })};
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        public entropy():base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions){}
        /// <summary>
        /// Values 0 and 1 equal the integers registered for "mode" and are cast directly by Mode.
        /// </summary>
        public enum modeEnum {
            /// <summary>The normal value</summary>
            [Description("The normal value")]
            normal = 0,
            /// <summary>The diff value</summary>
            [Description("The diff value")]
            diff = 1,
        }
        #region Properties

        public static OptionDefCollection OptionDefinitions {get;}

        /// <summary>Set kind of histogram entropy measurement</summary>
        [DefaultValue(0)]
        [Description("Set kind of histogram entropy measurement")]
        public entropy.modeEnum? Mode {
            // A null in the store stays null; an integer other than 0 or 1 casts without error to
            // an undefined member.
            get => (entropy.modeEnum?)Options.Int["mode"];
            set => Options.Int["mode"] = (int?)value;
        }

        #endregion
        static entropy() {
            var list_7460519=new OptionDefCollection();
            // Range 0 to 1 with default 0 (normal); both entries are registered with empty
            // descriptions.
            list_7460519.Add(new OptionDefEnum("mode", "set kind of histogram entropy measurement", (0),  ConstFlags1, (0), (1), null, new EnumValueCollection(){ { 0, "normal", "", ConstFlags1 }, { 1, "diff", "", ConstFlags1 }, }));
            OptionDefinitions=list_7460519;
        }
    }
}
