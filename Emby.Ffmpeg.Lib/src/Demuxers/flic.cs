/*
 * Registers the FLI/FLC/FLX animation demuxer with DemuxerBase under key "flic", supplying no file
 * extensions and no options. The class adds nothing beyond those constants.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;


namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class flic : DemuxerBase
    {
        private const string ConstKey = "flic";
        private const string ConstDescription = "FLI/FLC/FLX animation";
        private static readonly string[] ConstExtensions = new string[]
        {
        };
        public flic() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
