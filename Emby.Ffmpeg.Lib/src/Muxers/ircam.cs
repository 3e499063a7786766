/*
 * Describes the ffmpeg "ircam" muxer by handing a fixed key, description, file extensions and
 * default codecs to MuxerBase.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using System;

    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class ircam : MuxerBase
    {
        #region Constructors and Destructors

        /// <summary>
        /// Passes the static values to the base constructor in the order key, description,
        /// extensions, MIME type, video, audio and subtitle codec, then option definitions. Static
        /// fields are set before this runs, so none arrive uninitialized.
        /// </summary>
        public ircam()
            : base(
                ConstKey,
                ConstDescription,
                ConstExtensions,
                ConstMimeType,
                ConstVideoCodec,
                ConstAudioCodec,
                ConstSubtitleCodec,
                OptionDefinitions
            )
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Static, so every instance shares this one collection, and nothing is added to it here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #endregion

        #region Constants

        private const string ConstDescription = "Berkeley/IRCAM/CARL Sound Format";

        private const string ConstKey = "ircam";

        /// <summary>
        /// Null, so no MIME type is given for this format.
        /// </summary>
        private const string ConstMimeType = null;

        private static readonly string[] ConstExtensions = {
                                                               "sf",
                                                               "ircam"
                                                           };

        /// <summary>
        /// The default audio codec is 16-bit little-endian PCM, while the video and subtitle
        /// defaults below stay null and name no codec.
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16le;

        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        private static readonly VideoMediaTypes? ConstVideoCodec = null;

        #endregion
    }

}
