/*
 * Describes the "ace" demuxer to the base class with its key, its description and an empty
 * option-definition collection.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class TriAceAudioDemuxer : DemuxerBase
    {
        private const string ConstKey = "ace";
        private const string ConstDescription = "tri-Ace Audio Container";
        /// <summary>
        /// Empty, so this demuxer advertises no file extensions.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]{};

        public TriAceAudioDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
