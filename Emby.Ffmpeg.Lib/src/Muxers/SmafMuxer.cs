namespace Emby.Ffmpeg.Lib.Muxers
{
    using System;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <inheritdoc />
    [Serializable]
    public sealed class SmafMuxer : MuxerBase
    {
        /// <summary>
        ///     The constant Muxer Key.
        ///     <para>
        ///         [Type: <see cref="String" />]
        ///     </para>
        /// </summary>
        private const string ConstKey = "mmf";

        /// <summary>
        ///     The constant Muxer Description.
        ///     <para>
        ///         [Type: <see cref="String" />]
        ///     </para>
        /// </summary>
        private const string ConstDescription = "Yamaha SMAF";

        /// <summary>
        ///     The constant Muxer Mime Type.
        ///     <para>
        ///         [Type: <see cref="String" />]
        ///     </para>
        /// </summary>
        private const string ConstMimeType = "application/vnd.smaf";

        /// <summary>
        ///     The constant Muxer Extension list.
        ///     <para>
        ///         [Type: <see cref="T:String[]" />]
        ///     </para>
        /// </summary>
        private static readonly string[] ConstExtensions =
        {
            ConstKey,
        };

        /// <summary>
        ///     The constant Video Codec.
        ///     <para>
        ///         [Type: <see cref="Nullable{VideoMediaTypes}" />]
        ///     </para>
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = default;

        /// <summary>
        ///     The constant Audio Codec.
        ///     <para>
        ///         [Type: <see cref="Nullable{AudioMediaTypes}" />]
        ///     </para>
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.adpcm_yamaha;

        /// <summary>
        ///     The constant Subtitle Codec.
        ///     <para>
        ///         [Type: <see cref="Nullable{SubtitleMediaTypes}" />]
        ///     </para>
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SmafMuxer" /> class.
        /// </summary>
        /// <remarks>
        ///     <para>
        ///         [Type: <see cref="SmafMuxer" />]
        ///     </para>
        /// </remarks>
        public SmafMuxer()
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
