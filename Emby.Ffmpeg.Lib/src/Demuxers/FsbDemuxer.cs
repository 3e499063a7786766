/*
 * Defines a demuxer entry by handing its fixed key, description and one extension to the base
 * class, along with an option set.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class FsbDemuxer : DemuxerBase
    {
        private const string ConstKey = "fsb";
        private const string ConstDescription = "FMOD Sample Bank";

        private static readonly string[] ConstExtensions = { "fsb" };

        public FsbDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// Static and empty, so every instance shares this one collection, and it defines no
        /// options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
