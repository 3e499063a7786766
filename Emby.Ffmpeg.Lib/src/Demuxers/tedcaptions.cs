/*
 * Describes the TED Talks captions demuxer. It has no extensions and one 64-bit option,
 * start_time, which is defined in the static table passed to DemuxerBase. The start_time property
 * reads and writes it in the base's Options store by that name.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    ///<summary>
    ///TED Talks captions
    ///</summary>
    [Serializable()]
    public sealed class tedcaptions : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Subtitles;
        private const string ConstKey = "tedcaptions";
        private const string ConstDescription = "TED Talks captions";
        private static readonly string[] ConstExtensions = new string[]{};
        public tedcaptions(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        /// <summary>
        /// start_time defaults to 15000 ms, that is 15 seconds. Its range spans all of long, so
        /// negative offsets are within bounds. The flags OR Decoding with Subtitles, the same
        /// combination held in ConstFlags1.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
			new OptionDefInt64("start_time", "set the start time (offset) of the subtitles, in ms", 15000, AvOptionFlags.Decoding | AvOptionFlags.Subtitles, long.MinValue, long.MaxValue)};

///<summary><para>(15000)</para>Set the start time (offset) of the subtitles, in ms</summary>
[Description(@"Set the start time (offset) of the subtitles, in ms")]
[DefaultValue(15000)]
public long? start_time { get => Options.Int64["start_time"]; set => Options.Int64["start_time"] = value; }
    }
}
