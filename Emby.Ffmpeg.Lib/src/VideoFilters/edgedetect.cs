/*
 * Describes the "edgedetect" filter: one gray-only video input pin and one output pin, timeline
 * support, and four options: two double thresholds, an integer-backed mode enum and a flag set
 * that chooses planes. The nested enums mirror the integers and flag tokens registered in the
 * static constructor. The properties convert between those enums and the raw values in the
 * per-instance Options store. The static constructor builds OptionDefinitions before any instance
 * hands it to VideoFilterBase.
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
    public sealed class edgedetect : VideoFilterBase {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam|AvOptionFlags.Filtering;
        private const string ConstKey = "edgedetect";
        private const string ConstDescription = "Detect and draw edge";
        private static readonly InputPin[] ConstInputs = new InputPin[]{new VideoInputPin("default", 0, new[]{ColorFormats.gray, })};
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]{new VideoOutputPin("default", 0, new[]{ColorFormats.gray, })};
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        public edgedetect():base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions){}
        /// <summary>
        /// Members equal the integers 0–2 registered for "mode"; Mode casts between them directly,
        /// so the numbers must stay in step.
        /// </summary>
        public enum modeEnum {
            /// <summary>White/gray wires on black</summary>
            [Description("White/gray wires on black")]
            wires = 0,
            /// <summary>Mix colors</summary>
            [Description("Mix colors")]
            colormix = 1,
            /// <summary>Detect edges on planes</summary>
            [Description("Detect edges on planes")]
            canny = 2,
        }
        /// <summary>
        /// Bits 1&lt;&lt;0 to 1&lt;&lt;5 follow the order of the tokens y, u, v, r, g, b in the
        /// "planes" definition; for example, Luma|Red is 1|8 = 9, and none (0) means no bit is set.
        /// </summary>
        [Flags]
        public enum planesEnum {
            /// <summary>No flag is set</summary>
            [Description("No flag is set")]
            none = 0,
            /// <summary>Filter luma plane</summary>
            [Description("Filter luma plane")]
            Luma = 1 << 0,
            /// <summary>Filter u plane</summary>
            [Description("Filter u plane")]
            UPlane = 1 << 1,
            /// <summary>Filter v plane</summary>
            [Description("Filter v plane")]
            VPlane = 1 << 2,
            /// <summary>Filter red plane</summary>
            [Description("Filter red plane")]
            Red = 1 << 3,
            /// <summary>Filter green plane</summary>
            [Description("Filter green plane")]
            Green = 1 << 4,
            /// <summary>Filter blue plane</summary>
            [Description("Filter blue plane")]
            Blue = 1 << 5,
        }
        #region Properties

        public static OptionDefCollection OptionDefinitions {get;}

        /// <summary>Set high threshold</summary>
        [DefaultValue(0.196078)]
        [Description("Set high threshold")]
        public double? HighThreshold {
            // Stored under "high", declared range 0 to 1.
            get => Options.Double["high"];
            set => Options.Double["high"] = value;
        }

        /// <summary>Set low threshold</summary>
        [DefaultValue(0.0784314)]
        [Description("Set low threshold")]
        public double? LowThreshold {
            // Stored under "low", also declared 0 to 1.
            get => Options.Double["low"];
            set => Options.Double["low"] = value;
        }

        /// <summary>Set mode</summary>
        [DefaultValue(0)]
        [Description("Set mode")]
        public edgedetect.modeEnum? Mode {
            // A null in the store stays null; an integer outside 0–2 casts without error to an
            // undefined member.
            get => (edgedetect.modeEnum?)Options.Int["mode"];
            set => Options.Int["mode"] = (int?)value;
        }

        /// <summary>Set planes to filter</summary>
        [DefaultValue(null)]
        [Description("Set planes to filter")]
        public edgedetect.planesEnum? planes {
            // FlagsConverter converts to and from the flag form that the store keeps under
            // "planes".
            get => FlagsConverter.ParseAsFlags<edgedetect.planesEnum>(Options.Flags[nameof(planes)]);
            set => Options.Flags[nameof(planes)] = FlagsConverter.ToFlagsString<edgedetect.planesEnum>(value);
        }

        #endregion
        static edgedetect() {
            var list_7460741=new OptionDefCollection();
            list_7460741.Add(new OptionDefDouble("high", "set high threshold", (0.196078),  ConstFlags1, (0), (1)));
            list_7460741.Add(new OptionDefDouble("low", "set low threshold", (0.0784314),  ConstFlags1, (0), (1)));
            list_7460741.Add(new OptionDefEnum("mode", "set mode", (0),  ConstFlags1, (0), (2), null, new EnumValueCollection(){ { 0, "wires", "white/gray wires on black", ConstFlags1 }, { 1, "colormix", "mix colors", ConstFlags1 }, { 2, "canny", "detect edges on planes", ConstFlags1 }, }));
            // No default (null) and no numeric range; each token carries its own description and
            // flags.
            list_7460741.Add(new OptionDefFlags("planes", "set planes to filter", null, ConstFlags1, new FlagValueCollection(){ { "y", "filter luma plane", ConstFlags1 }, { "u", "filter u plane", ConstFlags1 }, { "v", "filter v plane", ConstFlags1 }, { "r", "filter red plane", ConstFlags1 }, { "g", "filter green plane", ConstFlags1 }, { "b", "filter blue plane", ConstFlags1 }, }));
            OptionDefinitions=list_7460741;
        }
    }
}
