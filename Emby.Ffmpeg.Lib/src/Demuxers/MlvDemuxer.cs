/*
 * Registers the demuxer keyed "mlv" with the shared base, giving it no file extensions and an
 * empty option table, so it exposes no typed option properties.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [System.Serializable]
    public sealed class MlvDemuxer : DemuxerBase
    {
        private const string ConstKey = "mlv";
        private const string ConstDescription = "Magic Lantern Video (MLV)";
        private static readonly string[] ConstExtensions = new string[0];

        public MlvDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
