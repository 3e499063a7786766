/*
 * Registers the simbiosis_imx demuxer with DemuxerBase under its key and description, with one
 * extension and no options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SIMBIOSIS_IMX demuxer
    /// </summary>
    [System.Serializable]
    public sealed class simbiosis_imx : DemuxerBase
    {
        private const string ConstKey = "simbiosis_imx";

        private const string ConstDescription = "Simbiosis Interactive IMX";

        /// <summary>
        /// The extension "imx" is shorter than the key, so the key and the extension are not
        /// interchangeable.
        /// </summary>
        private static readonly string[] ConstExtensions = { "imx" };

        /// <summary>
        /// An empty option collection, so no typed properties follow.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public simbiosis_imx() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
