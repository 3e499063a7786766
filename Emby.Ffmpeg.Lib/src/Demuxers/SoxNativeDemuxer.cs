/*
 * Registers the sox demuxer with DemuxerBase under its key and description, with no extensions and
 * no options of its own.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SOX demuxer
    /// </summary>
    [System.Serializable]
    public sealed class SoxNativeDemuxer : DemuxerBase
    {
        private const string ConstKey = "sox";

        private const string ConstDescription = "SoX native";

        /// <summary>
        /// The extension list is an empty, non-null array; the key is not repeated here.
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        /// <summary>
        /// No option definitions, so no typed properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public SoxNativeDemuxer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
