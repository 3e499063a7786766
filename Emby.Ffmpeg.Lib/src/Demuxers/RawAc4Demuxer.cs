/*
 * Describes the raw "ac4" demuxer to the base class with its key, its description, the single
 * extension ac4 and an option set that defines nothing.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class RawAc4Demuxer : DemuxerBase
    {
        private const string ConstKey = "ac4";
        private const string ConstDescription = "raw AC-4";
        private static readonly string[] ConstExtensions = {"ac4"};

        public RawAc4Demuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
