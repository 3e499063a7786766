/*
 * Registers the Ensoniq Paris Audio File demuxer with DemuxerBase under key "epaf", with two file
 * extensions and no options. It therefore defines no typed option properties.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;


namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class epaf : DemuxerBase
    {
        private const string ConstKey = "epaf";
        private const string ConstDescription = "Ensoniq Paris Audio File";
        /// <summary>
        /// Both extensions map to this one demuxer key.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]
        {
                "paf",
                "fap"
        };
        public epaf() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
