/*
 * Exposes the deshake video filter's settings as typed, nullable properties over the Options
 * stores that the class reaches through VideoFilterBase. The constructor hands the base the filter
 * key, description, pin arrays, three capability flags and the static option definitions. After
 * that, each property reads and writes one named entry. Integers and enums go to the Int store,
 * the log file name to FilePath, and the opencl switch to Bool. The two enum properties are kept
 * as their underlying int, so they share the Int store with the plain integers and round-trip
 * through a cast.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Filters.Pins;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class deshake : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private new const string ConstKey = "deshake";

        private new const string ConstDescription = "Stabilize shaky video";
        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// The constructor passes literal false values rather than these three constants, so any
        /// change here must be made to the base call as well for the two to agree.
        /// </summary>
        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The key and description strings are repeated here as literals instead of ConstKey and
        /// ConstDescription, so renaming the filter means editing both places.
        /// </summary>
        public deshake()
           : base("deshake", "Stabilize shaky video", ConstInputs, ConstOutputs, sliceThreading: false, timeline: false, commands: false, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each property returns null when the Int store holds nothing under its key. The
        /// DefaultValue attribute only documents -1; the getter does not substitute it.
        /// </summary>
        [Description("Set x for the rectangular search area")]
        [DefaultValue(-1)]
        public int? x
        {
            get
            {
                return Options.Int["x"];
            }
            set
            {
                Options.Int["x"] = value;
            }
        }

        [Description("Set y for the rectangular search area")]
        [DefaultValue(-1)]
        public int? y
        {
            get
            {
                return Options.Int["y"];
            }
            set
            {
                Options.Int["y"] = value;
            }
        }

        /// <summary>
        /// The x, y, w and h properties each write their own key independently. Setting only some
        /// of them leaves the others as they were in the store.
        /// </summary>
        [Description("Set width for the rectangular search area")]
        [DefaultValue(-1)]
        public int? w
        {
            get
            {
                return Options.Int["w"];
            }
            set
            {
                Options.Int["w"] = value;
            }
        }

        [Description("Set height for the rectangular search area")]
        [DefaultValue(-1)]
        public int? h
        {
            get
            {
                return Options.Int["h"];
            }
            set
            {
                Options.Int["h"] = value;
            }
        }

        /// <summary>
        /// The rx and ry properties use keys separate from x and y, so they never overwrite the
        /// rectangle position even though their descriptions read alike.
        /// </summary>
        [Description("Set x for the rectangular search area")]
        [DefaultValue(16)]
        public int? rx
        {
            get
            {
                return Options.Int["rx"];
            }
            set
            {
                Options.Int["rx"] = value;
            }
        }

        [Description("Set y for the rectangular search area")]
        [DefaultValue(16)]
        public int? ry
        {
            get
            {
                return Options.Int["ry"];
            }
            set
            {
                Options.Int["ry"] = value;
            }
        }

        /// <summary>
        /// The default of 3 maps to mirror, since the members of edgeEnum number from 0 in
        /// declaration order: blank 0, original 1, clamp 2, mirror 3.
        /// </summary>
        [Description("Set edge mode")]
        [DefaultValue(3)]
        public edgeEnum? edge
        {
            get
            {
                int? value = Options.Int["edge"];
                if (!value.HasValue)
                {
                    return null;
                }
                // The cast has no range check. A stored 2 comes back as clamp, but a stored 9
                // comes back as an edgeEnum value with no named member.
                return (edgeEnum)value.GetValueOrDefault();
            }

            set
            {
                // Null is kept as null so the option is cleared. It is not written as 0, which
                // would mean blank.
                // Writes through the same Int store indexer that the getter reads.
                Options.Int["edge"] = (int?)value;
            }
        }

        /// <summary>
        /// The blocksize and contrast properties pass values straight through; no bounds are
        /// enforced on this side.
        /// </summary>
        [Description("Set motion search blocksize")]
        [DefaultValue(8)]
        public int? blocksize
        {
            get
            {
                return Options.Int["blocksize"];
            }
            set
            {
                Options.Int["blocksize"] = value;
            }
        }

        [Description("Set contrast threshold for blocks")]
        [DefaultValue(125)]
        public int? contrast
        {
            get
            {
                return Options.Int["contrast"];
            }
            set
            {
                Options.Int["contrast"] = value;
            }
        }

        [Description("Set search strategy")]
        [DefaultValue(0)]
        public searchEnum? search
        {
            get
            {
                int? value = Options.Int["search"];
                if (!value.HasValue)
                {
                    return null;
                }
                // A stored 0 yields exhaustive and 1 yields less. Any other stored int is cast
                // unchecked, as in edge.
                return (searchEnum)value.GetValueOrDefault();
            }

            set
            {
                Options.Int["search"] = (int?)value;
            }
        }

        /// <summary>
        /// The file name uses the FilePath store rather than String, so it is kept apart from the
        /// string-valued options of other filters.
        /// </summary>
        [Description("Set motion search detailed log file name")]
        public string filename
        {
            get
            {
                return Options.FilePath["filename"];
            }
            set
            {
                Options.FilePath["filename"] = value;
            }
        }

        /// <summary>
        /// This is a nullable bool in the Bool store. Null means no value is set, which is distinct
        /// from an explicit false.
        /// </summary>
        [Description("Ignored")]
        [DefaultValue(false)]
        public bool? opencl
        {
            get
            {
                return Options.Bool["opencl"];
            }
            set
            {
                Options.Bool["opencl"] = value;
            }
        }

        /// <summary>
        /// Member order fixes the stored numbers, so reordering these members would change what an
        /// existing stored int decodes to.
        /// </summary>
        public enum edgeEnum
        {

            [Description("Fill zeroes at blank locations")]
            blank,

            [Description("Original image at blank locations")]
            original,

            [Description("Extruded edge value at blank locations")]
            clamp,

            [Description("Mirrored edge at blank locations")]
            mirror
        }

        /// <summary>
        /// The numbering starts at 0 with exhaustive, which matches the property's DefaultValue(0).
        /// </summary>
        public enum searchEnum
        {

            [Description("Exhaustive search")]
            exhaustive,

            [Description("Less exhaustive search")]
            less
        }
    }
}
