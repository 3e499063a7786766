/*
 * Describes the Sega FILM / CPK demuxer to DemuxerBase. The constructor forwards key "film_cpk",
 * its description, an empty extension array and an empty set of option definitions.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;


namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class film_cpk : DemuxerBase
    {
        private const string ConstKey = "film_cpk";
        private const string ConstDescription = "Sega FILM / CPK";
        private static readonly string[] ConstExtensions = new string[]
        {
        };
        public film_cpk() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
