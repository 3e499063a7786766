/*
 * Describes the WebM DASH manifest muxer: key webm_dash_manifest, an xml extension with the
 * application/xml MIME type, no codec values, and seven options exposed as typed properties. The
 * constructor hands these and the static OptionDefinitions collection to MuxerBase, and each
 * property reads or writes the inherited Options store under its definition's key, using the
 * String, Bool, Int or Double store to match the definition's type.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// WebM DASH Manifest.
    /// 
    /// FFmpeg Source: https://github.com/FFmpeg/FFmpeg/blob/release/4.1/libavformat/webmdashenc.c
    /// </summary>
    [Serializable]
    // ReSharper disable once InconsistentNaming
    public sealed class webm_dash_manifest : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "webm_dash_manifest";
        private const string ConstDescription = "WebM DASH Manifest";
        private static readonly string[] ConstExtensions = new[] { @"xml" };
        private const string ConstMimeType = "application/xml";

        /// <summary>
        /// No codec values are given, since the output is an XML manifest rather than media
        /// streams.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public webm_dash_manifest()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// Names such as live and chunk_start_index also appear in the other WebM muxers, but each
        /// class keeps its own collection, so defaults and ranges here are set independently.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("adaptation_sets", "Adaptation sets. Syntax: id=0,streams=0,1,2 id=1,streams=3,4 and so on", null, ConstFlags1),
            new OptionDefBool("live", "create a live stream manifest", false, bool.FalseString, ConstFlags1),
            new OptionDefInt("chunk_start_index", "start index of the chunk", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("chunk_duration_ms", "duration of each chunk (in milliseconds)", 1000, ConstFlags1, 0, int.MaxValue),
            new OptionDefString("utc_timing_url", "URL of the page that will return the UTC timestamp in ISO format", null, ConstFlags1),
            new OptionDefDouble("time_shift_buffer_depth", "Smallest time (in seconds) shifting buffer for which any Representation is guaranteed to be available.", 60d, ConstFlags1, 1, double.MaxValue),
            new OptionDefInt("minimum_update_period", "Minimum Update Period (in seconds) of the manifest.", 0, ConstFlags1, 0, int.MaxValue),
        };

        /// <summary>
        /// Held as one unparsed string; in the syntax shown, sets are separated by spaces and
        /// fields by commas, so the example gives set 0 streams 0, 1 and 2 and set 1 streams 3 and
        /// 4.
        /// </summary>
        [Description("Adaptation sets. Syntax: id=0,streams=0,1,2 id=1,streams=3,4 and so on")]
        public string adaptation_sets
        {
            get => Options.String["adaptation_sets"];
            set => Options.String["adaptation_sets"] = value;
        }

        [Description("Create a live stream manifest")]
        [DefaultValue(false)]
        public bool? live
        {
            get => Options.Bool["live"];
            set => Options.Bool["live"] = value;
        }

        [Description("Start index of the chunk")]
        [DefaultValue(0)]
        public int? chunk_start_index
        {
            get => Options.Int["chunk_start_index"];
            set => Options.Int["chunk_start_index"] = value;
        }

        /// <summary>
        /// The default 1000 milliseconds is one second per chunk; the minimum is 0.
        /// </summary>
        [Description("Duration of each chunk (in milliseconds)")]
        [DefaultValue(1000)]
        public int? chunk_duration_ms
        {
            get => Options.Int["chunk_duration_ms"];
            set => Options.Int["chunk_duration_ms"] = value;
        }

        /// <summary>
        /// Defaults to null, and the definition sets no format check on the value.
        /// </summary>
        [Description("URL of the page that will return the UTC timestamp in ISO format")]
        public string utc_timing_url
        {
            get => Options.String["utc_timing_url"];
            set => Options.String["utc_timing_url"] = value;
        }

        /// <summary>
        /// Uses the Double store; the definition's default is 60 seconds and its minimum 1, so
        /// values below one second fall outside the range.
        /// </summary>
        [Description("Smallest time (in seconds) shifting buffer for which any Representation is guaranteed to be available.")]
        [DefaultValue(60)]
        public double? time_shift_buffer_depth
        {
            get => Options.Double["time_shift_buffer_depth"];
            set => Options.Double["time_shift_buffer_depth"] = value;
        }

        /// <summary>
        /// Counted in whole seconds, from 0 up to int.MaxValue, with 0 as the default.
        /// </summary>
        [Description("Minimum Update Period (in seconds) of the manifest.")]
        [DefaultValue(0)]
        public int? minimum_update_period
        {
            get => Options.Int["minimum_update_period"];
            set => Options.Int["minimum_update_period"] = value;
        }
    }
}
