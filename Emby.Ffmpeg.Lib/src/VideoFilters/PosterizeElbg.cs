/*
 * Describes the "elbg" posterize filter: one video input pin and one output pin limited to Rgb32
 * and Gray8, no slice threading, timeline or commands, and an option schema of eight entries.
 * Three settings are registered twice, under a long name and a one-letter key, with the same
 * defaults and ranges, and each key has its own typed property. The static constructor fills
 * OptionDefinitions before any instance passes it to VideoFilterBase. The properties read and
 * write the per-instance Options store by key.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
using Emby.Media.Model.Extensions;
using Emby.Media.Model.Enums;
using Media.Info;
using Emby.Ffmpeg.Model.Options.Indexers;
namespace Emby.Ffmpeg.Lib.VideoFilters {
    [Serializable]
    public sealed class PosterizeElbg : VideoFilterBase {
        /// <summary>
        /// The video-parameter and filtering flags are applied to all eight definitions.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VIDEO_PARAM|AvOptionFlags.FILTERING_PARAM;
        private const string ConstKey = "elbg";
        private const string ConstDescription = "Apply posterize effect, using the ELBG algorithm";
        private static readonly InputPin[] ConstInputs = new InputPin[]{new VideoInputPin("default", 0, new[]{ColorFormats.Rgb32,ColorFormats.Gray8, })};
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]{new VideoOutputPin("default", 0, new[]{ColorFormats.Rgb32,ColorFormats.Gray8, })};
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        public PosterizeElbg():base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions){}
        #region Properties

        public static OptionDefCollection OptionDefinitions {get;}

        /// <summary>Set codebook length</summary>
        [DefaultValue(256)]
        [Description("Set codebook length")]
        public int? codebook_length {
            // Stored under "codebook_length", declared 1–256 with default 256.
            get => Options.Int[nameof(codebook_length)];
            set => Options.Int[nameof(codebook_length)] = value;
        }

        /// <summary>Set codebook length</summary>
        [DefaultValue(256)]
        [Description("Set codebook length")]
        public int? CodebookLengthAlias {
            // Uses the separate key "l", which is registered with the same range and default as
            // "codebook_length".
            get => Options.Int["l"];
            set => Options.Int["l"] = value;
        }

        /// <summary>Set max number of steps used to compute the mapping</summary>
        [DefaultValue(1)]
        [Description("Set max number of steps used to compute the mapping")]
        public int? nb_steps {
            // Declared range 1 to int.MaxValue with default 1; StepsAlias uses the key "n" with
            // the same bounds.
            get => Options.Int[nameof(nb_steps)];
            set => Options.Int[nameof(nb_steps)] = value;
        }

        /// <summary>Set max number of steps used to compute the mapping</summary>
        [DefaultValue(1)]
        [Description("Set max number of steps used to compute the mapping")]
        public int? StepsAlias {
            get => Options.Int["n"];
            set => Options.Int["n"] = value;
        }

        /// <summary>Set the random seed</summary>
        [DefaultValue(-1)]
        [Description("Set the random seed")]
        public long? seed {
            // The Int64 indexer is needed because the declared range runs from -1 up to
            // uint.MaxValue (4294967295), which is above int.MaxValue (2147483647).
            get => Options.Int64[nameof(seed)];
            set => Options.Int64[nameof(seed)] = value;
        }

        /// <summary>Set the random seed</summary>
        [DefaultValue(-1)]
        [Description("Set the random seed")]
        public long? SeedAlias {
            get => Options.Int64["s"];
            set => Options.Int64["s"] = value;
        }

        /// <summary>Set the pal8 output</summary>
        [DefaultValue(false)]
        [Description("Set the pal8 output")]
        public bool? pal8 {
            // Both bool options are declared with default 0 and bounds "0" to "1", which matches
            // DefaultValue(false).
            get => Options.Bool[nameof(pal8)];
            set => Options.Bool[nameof(pal8)] = value;
        }

        /// <summary>Use alpha channel for mapping</summary>
        [DefaultValue(false)]
        [Description("Use alpha channel for mapping")]
        public bool? use_alpha {
            get => Options.Bool[nameof(use_alpha)];
            set => Options.Bool[nameof(use_alpha)] = value;
        }

        #endregion
        static PosterizeElbg() {
            var list_7460503=new OptionDefCollection();
            // Each long key and its one-letter alias are added one after the other with the same
            // default, range and description.
            list_7460503.Add(new OptionDefInt("codebook_length", "set codebook length", (256),  ConstFlags1, (1), (256)));
            list_7460503.Add(new OptionDefInt("l", "set codebook length", (256),  ConstFlags1, (1), (256)));
            list_7460503.Add(new OptionDefInt("nb_steps", "set max number of steps used to compute the mapping", (1),  ConstFlags1, (1), (int.MaxValue)));
            list_7460503.Add(new OptionDefInt("n", "set max number of steps used to compute the mapping", (1),  ConstFlags1, (1), (int.MaxValue)));
            // -1 is both the default and the lowest accepted value; the upper bound is
            // uint.MaxValue.
            list_7460503.Add(new OptionDefInt64("seed", "set the random seed", (-1),  ConstFlags1, (-1L), (uint.MaxValue)));
            list_7460503.Add(new OptionDefInt64("s", "set the random seed", (-1),  ConstFlags1, (-1L), (uint.MaxValue)));
            // OptionDefBool takes its default as the integer 0 and its bounds as the strings "0"
            // and "1".
            list_7460503.Add(new OptionDefBool("pal8", "set the pal8 output", (0),  ConstFlags1, ("0"), ("1")));
            list_7460503.Add(new OptionDefBool("use_alpha", "use alpha channel for mapping", (0),  ConstFlags1, ("0"), ("1")));
            OptionDefinitions=list_7460503;
        }
    }
}
