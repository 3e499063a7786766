/*
 * Describes a demuxer keyed wsd whose one extension reuses that key. Its single decoding option,
 * raw_packet_size, is exposed as a nullable int property backed by Options through the Int
 * indexer.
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
    /// wsd demuxer.
    /// </summary>
    [Serializable]
    public sealed class wsd : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "wsd";

        private const string ConstDescription = "Wideband Single-bit Data (WSD)";

        /// <summary>
        /// This reuses ConstKey, so renaming the key also changes the claimed extension.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] {
          ConstKey
        };


        /// <summary>
        /// Instantiates a new instance of the <see cref="wsd"/> class.
        /// </summary>
        public wsd()
          : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// raw_packet_size defaults to 1024 and accepts 1 through int.MaxValue, so 0 is out of
        /// range. The property's DefaultValue of 1024 repeats this default and must change with it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("raw_packet_size", @"", 1024, ConstFlags1, 1, int.MaxValue)
        };

        /// <summary>Gets or sets The raw_packet_size</summary>
        [Description("The raw_packet_size")]
        [DefaultValue((int)(1024))]
        public int? raw_packet_size
        {
            // The key string must stay identical to the name in the definition above.
            get => Options.Int["raw_packet_size"];
            set => Options.Int["raw_packet_size"] = value;
        }
    }
}

#pragma warning restore CS1591
