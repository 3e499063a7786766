namespace Emby.Ffmpeg.Lib.Muxers
{
    using System;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <inheritdoc />
    [Serializable]
    public sealed class mkvtimestamp_v2 : MuxerBase
    {
        /// <summary>
        ///     The constant Muxer Key.
        ///     <para>
        ///         [Type: <see cref="String" />]
        ///     </para>
        /// </summary>
        private const string ConstKey = "mkvtimestamp_v2";

        /// <summary>
        ///     The constant Muxer Description.
        ///     <para>
        ///         [Type: <see cref="String" />]
        ///     </para>
        /// </summary>
        private const string ConstDescription = "extract pts as timecode v2 format, as defined by mkvtoolnix";

        /// <summary>
        ///     The constant Muxer Mime Type.
        ///     <para>
        ///         [Type: <see cref="String" />]
        ///     </para>
        /// </summary>
        private const string ConstMimeType = default;

        /// <summary>
        ///     The constant Muxer Extension list.
        ///     <para>
        ///         [Type: <see cref="T:String[]" />]
        ///     </para>
        /// </summary>
        private static readonly string[] ConstExtensions = Array.Empty<string>();

        /// <summary>
        ///     The constant Video Codec.
        ///     <para>
        ///         [Type: <see cref="Nullable{VideoMediaTypes}" />]
        ///     </para>
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.rawvideo;

        /// <summary>
        ///     The constant Audio Codec.
        ///     <para>
        ///         [Type: <see cref="Nullable{AudioMediaTypes}" />]
        ///     </para>
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = default;

        /// <summary>
        ///     The constant Subtitle Codec.
        ///     <para>
        ///         [Type: <see cref="Nullable{SubtitleMediaTypes}" />]
        ///     </para>
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;

        /// <summary>
        ///     Initializes a new instance of the <see cref="mkvtimestamp_v2" /> class.
        /// </summary>
        /// <remarks>
        ///     <para>
        ///         [Type: <see cref="mkvtimestamp_v2" />]
        ///     </para>
        /// </remarks>
        public mkvtimestamp_v2()
            : base(
                ConstKey,
                ConstDescription,
                ConstExtensions,
                ConstMimeType,
                ConstVideoCodec,
                ConstAudioCodec,
                ConstSubtitleCodec,
                OptionDefinitions)
        {
        }

        /// <summary>
        ///     Gets all Option Definitions.
        ///     <para>
        ///         [Type: <see cref="OptionDefCollection" />]
        ///     </para>
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
