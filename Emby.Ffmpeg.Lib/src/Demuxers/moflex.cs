/*
 * Registers the demuxer keyed "moflex" with one extension of the same name and no options. The
 * empty OptionDefinitions collection is passed to the base as it is.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [System.Serializable]
    public sealed class moflex : DemuxerBase
    {
        private const string ConstKey = "moflex";
        private const string ConstDescription = "MobiClip MOFLEX";
        private static readonly string[] ConstExtensions = new[] { "moflex" };

        public moflex()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
