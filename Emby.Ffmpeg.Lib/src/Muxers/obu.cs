using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// AV1 low overhead OBU
    /// </summary>
    [System.Serializable]
    public sealed class obu : MuxerBase
    {
        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "obu";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "AV1 low overhead OBU";

        /// <summary>
        /// The extensions
        /// </summary>
        private static readonly string[] ConstExtensions = { "obu" };

        /// <summary>
        /// The MIME type
        /// </summary>
        private const string ConstMimeType = null;

        /// <summary>
        /// The video codec
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.av1;

        /// <summary>
        /// The audio codec
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = null;

        /// <summary>
        /// The subtitle codec
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="obu" /> class.
        /// </summary>
        public obu()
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
