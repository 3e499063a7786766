/*
 * Registers the "act" demuxer with the base class, passing its key, its description, an empty
 * extension list and an empty option-definition set.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class ActVoiceDemuxer : DemuxerBase
    {
        private const string ConstKey = "act";
        private const string ConstDescription = "ACT Voice file format";
        /// <summary>
        /// Empty, so this demuxer advertises no file extensions.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]{};

        public ActVoiceDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
