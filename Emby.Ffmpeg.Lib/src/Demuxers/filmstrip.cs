/*
 * Registers the Adobe Filmstrip demuxer with DemuxerBase, passing its key, its description, one
 * file extension and an empty option collection. No typed option properties follow.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;


namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class filmstrip : DemuxerBase
    {
        private const string ConstKey = "filmstrip";
        private const string ConstDescription = "Adobe Filmstrip";
        /// <summary>
        /// "flm" is the only extension tied to this demuxer.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]
        {
                "flm"
        };
        public filmstrip() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
