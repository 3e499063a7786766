/*
 * Registers the "ea_cdata" demuxer with DemuxerBase, along with its description, one file
 * extension and an empty option collection. It has no typed option properties.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;


namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class ea_cdata : DemuxerBase
    {
        private const string ConstKey = "ea_cdata";
        private const string ConstDescription = "Electronic Arts cdata";
        /// <summary>
        /// The only extension, written without a leading dot.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]
        {
                "cdata"
        };
        public ea_cdata() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
