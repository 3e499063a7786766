/*
 * Describes the Electronic Arts Multimedia demuxer to DemuxerBase under key "ea". The constructor
 * forwards these constants together with an empty extension array and an empty option collection.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;


namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class ea : DemuxerBase
    {
        private const string ConstKey = "ea";
        private const string ConstDescription = "Electronic Arts Multimedia";
        private static readonly string[] ConstExtensions = new string[]
        {
        };
        public ea() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
