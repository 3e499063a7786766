/*
 * Gives the base class this demuxer's key, description, one extension equal to the key, and an
 * option set.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class GenhDemuxer : DemuxerBase
    {
        private const string ConstKey = "genh";
        private const string ConstDescription = "GENeric Header";

        private static readonly string[] ConstExtensions = { "genh" };

        public GenhDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// Starts empty and, because it is static, is a single collection for the whole class.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
