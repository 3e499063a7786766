using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// Sony OpenMG audio
    /// </summary>
    [System.Serializable]
    public sealed class oma : MuxerBase
    {
        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "oma";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "Sony OpenMG audio";

        /// <summary>
        /// The extensions
        /// </summary>
        private static readonly string[] ConstExtensions = { "oma" };

        /// <summary>
        /// The MIME type
        /// </summary>
        private const string ConstMimeType = "audio/x-oma";

        /// <summary>
        /// The video codec
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = null;

        /// <summary>
        /// The audio codec
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.atrac3;

        /// <summary>
        /// The subtitle codec
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="oma" /> class.
        /// </summary>
        public oma()
            : base(
                key: ConstKey,
                description: ConstDescription,
                extensions: ConstExtensions,
                mimeType: ConstMimeType,
                videoCodec: ConstVideoCodec,
                audioCodec: ConstAudioCodec,
                subtitleCodec: ConstSubtitleCodec,
                optionDefinitions: OptionDefinitions
            )
        {
        }

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };


        //-------------------------------------------------
        //  Options - No Options
        //-------------------------------------------------
    }
}
