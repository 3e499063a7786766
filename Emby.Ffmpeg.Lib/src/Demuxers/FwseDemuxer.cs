/*
 * Supplies the base class with a fixed key, a description, a single extension that matches the
 * key, and an option set.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class FwseDemuxer : DemuxerBase
    {
        private const string ConstKey = "fwse";
        private const string ConstDescription = "Capcom's MT Framework sound";

        private static readonly string[] ConstExtensions = { "fwse" };

        /// <summary>
        /// Passes the static OptionDefinitions, which is already initialized before any instance is
        /// built.
        /// </summary>
        public FwseDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
