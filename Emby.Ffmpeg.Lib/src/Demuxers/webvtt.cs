/*
 * Describes a subtitle demuxer keyed webvtt that claims the vtt extension and offers two decoding
 * options, one of them an enumeration. The constructor passes the key, description, extensions and
 * static option table to DemuxerBase. Both properties read and write Options through its Int
 * indexer, and kind casts between int and kindEnum on each access.
 */
#pragma warning disable CS1591

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// webvtt demuxer.
    /// </summary>
    [Serializable]
    public sealed class webvtt : DemuxerBase
    {
        /// <summary>
        /// Both options are tagged as decoding and subtitle options through this combined flag
        /// value.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Subtitles;

        private const string ConstKey = "webvtt";

        private const string ConstDescription = "WebVTT subtitle";

        private static readonly string[] ConstExtensions = new[] {
            "vtt",
        };


        /// <summary>
        /// Instantiates a new instance of the <see cref="webvtt"/> class.
        /// </summary>
        public webvtt()
          : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// The kind definition allows 0 through int.MaxValue with default 0 and lists four named
        /// values. prefer_hls_mpegts_pts is limited to 0 or 1 and defaults to 0.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum(
                "kind", @"Set kind of WebVTT track", 0,
                ConstFlags1, 0, int.MaxValue,
                null,
                new EnumValueCollection
                {
                    { 0x00000000, "subtitles", @"WebVTT subtitles kind", ConstFlags1 },
                    { 0x00010000, "captions", @"WebVTT captions kind", ConstFlags1 },
                    { 0x00020000, "descriptions", @"WebVTT descriptions kind", ConstFlags1 },
                    { 0x00040000, "metadata", @"WebVTT metadata kind", ConstFlags1 }
                }),
            new OptionDefInt("prefer_hls_mpegts_pts", @"Use WebVTT embedded HLS MPEGTS timestamps if available.", 0, ConstFlags1, 0, 1)
        };

        /// <summary>
        /// These numbers must equal the hex values in the kind definition. Subtitles is 0,
        /// 0x00010000 is 65536 for captions, 0x00020000 is 131072 for descriptions, and 0x00040000
        /// is 262144 for metadata.
        /// </summary>
        public enum kindEnum
        {
            /// <summary>WebVTT subtitles kind</summary>
            [Description("WebVTT subtitles kind")]
            subtitles = 0,

            /// <summary>WebVTT captions kind</summary>
            [Description("WebVTT captions kind")]
            captions = 65536,

            /// <summary>WebVTT descriptions kind</summary>
            [Description("WebVTT descriptions kind")]
            descriptions = 131072,

            /// <summary>WebVTT metadata kind</summary>
            [Description("WebVTT metadata kind")]
            metadata = 262144,
        }

        /// <summary>Gets or sets Set kind of WebVTT track</summary>
        [Description("Set kind of WebVTT track")]
        [DefaultValue((int)(0))]
        public kindEnum? kind
        {
            // The cast accepts any stored int, so a value outside the four listed, such as 1,
            // comes back as an unnamed kindEnum instead of failing. Null passes through as null in
            // both directions.
            get => (kindEnum?)Options.Int["kind"];
            set => Options.Int["kind"] = (int?)value;
        }

        /// <summary>Gets or sets Use WebVTT embedded HLS MPEGTS timestamps if available.</summary>
        [Description("Use WebVTT embedded HLS MPEGTS timestamps if available.")]
        [DefaultValue((int)(0))]
        public int? prefer_hls_mpegts_pts
        {
            get => Options.Int["prefer_hls_mpegts_pts"];
            set => Options.Int["prefer_hls_mpegts_pts"] = value;
        }
    }
}

#pragma warning restore CS1591
