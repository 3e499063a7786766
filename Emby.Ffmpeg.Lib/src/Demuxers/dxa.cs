/*
 * Registers the "dxa" demuxer with DemuxerBase by passing its key, the "DXA" description, an empty
 * extension array and an empty option collection. It defines no typed option properties.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;


namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class dxa : DemuxerBase
    {
        private const string ConstKey = "dxa";
        private const string ConstDescription = "DXA";
        private static readonly string[] ConstExtensions = new string[]
        {
        };
        public dxa() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
