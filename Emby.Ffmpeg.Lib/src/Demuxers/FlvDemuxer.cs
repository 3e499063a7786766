/*
 * Describes the FLV reader to DemuxerBase through a key, a description, one extension and a fixed
 * set of option definitions. The static constructor builds those definitions once, and the
 * instance constructor passes them on. Each typed property then reads or writes one option through
 * the base's Options indexers, keyed by the option's name, so each key string must match a
 * definition name exactly. Three options are booleans defaulting to false, and missing_streams is
 * an integer limited to 0 through 255.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class FlvDemuxer : DemuxerBase
    {
        /// <summary>
        /// Shared by the three boolean options, which apply when decoding and are tagged as video
        /// parameters.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        /// <summary>
        /// missing_streams alone uses these flags: Export and ReadOnly on top of the decoding flags
        /// mark it as a value the demuxer reports, not one callers set.
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam | AvOptionFlags.Export | AvOptionFlags.ReadOnly;
        private const string ConstKey = "flv";
        private const string ConstDescription = "FLV (Flash Video)";

        private static readonly string[] ConstExtensions = { ConstKey };

        /// <summary>
        /// Every instance passes the same static OptionDefinitions collection to the base.
        /// </summary>
        public FlvDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Runs before the first instance constructor, so OptionDefinitions is already filled when
        /// it is handed to the base.
        /// </summary>
        static FlvDemuxer()
        {
            // Each OptionDefBool gives its default twice, as false and as the text "False", so a
            // changed default has to be changed in both places and in the matching DefaultValue
            // attribute.
            var defs = new OptionDefCollection
            {
                new OptionDefBool("flv_metadata", "Allocate streams according to the onMetaData array", false, "False", ConstFlags1),
                new OptionDefBool("flv_full_metadata", "Dump full metadata of the onMetadata", false, "False", ConstFlags1),
                new OptionDefBool("flv_ignore_prevtag", "Ignore the Size of previous tag", false, "False", ConstFlags1),
                new OptionDefInt ("missing_streams", "", 0, ConstFlags2, 0, 255)
            };

            OptionDefinitions = defs;
        }

        [Description("Allocate streams according to the onMetaData array")]
        [DefaultValue(false)]
        public bool? flv_metadata
        {
            get => Options.Bool["flv_metadata"];
            set => Options.Bool["flv_metadata"] = value;
        }

        [Description("Dump full metadata of the onMetadata")]
        [DefaultValue(false)]
        public bool? flv_full_metadata
        {
            get => Options.Bool["flv_full_metadata"];
            set => Options.Bool["flv_full_metadata"] = value;
        }

        [Description("Ignore the Size of previous tag")]
        [DefaultValue(false)]
        public bool? flv_ignore_prevtag
        {
            get => Options.Bool["flv_ignore_prevtag"];
            set => Options.Bool["flv_ignore_prevtag"] = value;
        }

        /// <summary>
        /// The definition gives missing_streams an empty help text; its range is 0 to 255 with a
        /// default of 0.
        /// </summary>
        [Description("The missing_streams")]
        [DefaultValue(0)]
        public int? missing_streams
        {
            get => Options.Int["missing_streams"];
            set => Options.Int["missing_streams"] = value;
        }

    }
}
