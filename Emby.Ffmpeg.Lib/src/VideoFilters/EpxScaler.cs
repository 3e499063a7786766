/*
 * Describes the "epx" scaling filter: one video input pin and one output pin whose format is left
 * as ColorFormats.Unknown, slice threading on, and a single integer option "n" exposed as
 * ScaleFactor. The static constructor builds this one-entry schema before any instance passes it
 * to VideoFilterBase.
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
    public sealed class EpxScaler : VideoFilterBase {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam|AvOptionFlags.Filtering;
        private const string ConstKey = "epx";
        private const string ConstDescription = "Scale the input using EPX algorithm";
        private static readonly InputPin[] ConstInputs = new InputPin[]{new VideoInputPin("default", 0, new[]{ColorFormats.Unknown})};
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]{new VideoOutputPin("default", 0, new[]{ColorFormats.Unknown})};
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        public EpxScaler():base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions){}
        #region Properties

        public static OptionDefCollection OptionDefinitions {get;}

        /// <summary>Set scale factor</summary>
        [DefaultValue(3)]
        [Description("Set scale factor")]
        public int? ScaleFactor {
            // Reads the short key "n" rather than the property name, so any lookup by key must use
            // "n".
            get => Options.Int["n"];
            set => Options.Int["n"] = value;
        }

        #endregion
        static EpxScaler() {
            var list_7460513=new OptionDefCollection();
            // Default 3 (written in hex), declared range 2 to 6 inclusive; for example, 4 is
            // within bounds, while 1 or 7 fall outside them.
            list_7460513.Add(new OptionDefInt("n", "set scale factor", (0x00000003),  ConstFlags1, (2), (6)));
            OptionDefinitions=list_7460513;
        }
    }
}
