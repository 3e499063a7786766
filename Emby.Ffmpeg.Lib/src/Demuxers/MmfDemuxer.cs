/*
 * Registers the demuxer keyed "mmf" with an empty extension list and an empty option table, both
 * handed unchanged to the base constructor.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [System.Serializable]
    public sealed class MmfDemuxer : DemuxerBase
    {
        private const string ConstKey = "mmf";
        private const string ConstDescription = "Yamaha SMAF";
        private static readonly string[] ConstExtensions = new string[0];

        public MmfDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
