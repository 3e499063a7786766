/*
 * Fixes the key, the description and three accepted extensions for this demuxer, and passes them
 * to the base class.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class G7231Demuxer : DemuxerBase
    {
        private const string ConstKey = "g723_1";
        private const string ConstDescription = "G.723.1";

        /// <summary>
        /// The last extension is the same as the key, and the other two are alternative extensions.
        /// </summary>
        private static readonly string[] ConstExtensions = { "tco", "rco", "g723_1" };

        public G7231Demuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
