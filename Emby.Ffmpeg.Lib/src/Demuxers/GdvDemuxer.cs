/*
 * Describes this demuxer with a constant key and description and no extensions, and hands them to
 * the base class with an option set.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class GdvDemuxer : DemuxerBase
    {
        private const string ConstKey = "gdv";
        private const string ConstDescription = "Gremlin Digital Video";

        private static readonly string[] ConstExtensions = { };

        public GdvDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// Holds no option definitions, and because it is static it is one collection shared by
        /// every instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
