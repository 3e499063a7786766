/*
 * Registers the demuxer keyed "mods", matching its single "mods" extension. It defines no options,
 * so the base receives an empty OptionDefinitions collection.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [System.Serializable]
    public sealed class ModsDemuxer : DemuxerBase
    {
        private const string ConstKey = "mods";
        private const string ConstDescription = "MobiClip MODS";
        private static readonly string[] ConstExtensions = new[] { "mods" };

        public ModsDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
