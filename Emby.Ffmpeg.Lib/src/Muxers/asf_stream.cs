/*
 * Describes the ASF streaming muxer to the shared muxer base. Fixed constants supply its key,
 * text, extensions "asf", "wmv" and "wma", its MIME type, and the msmpeg4v3 video and wmav2 audio
 * codecs. One integer option, packet_size, is declared in a static collection and read or written
 * through a typed property.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// <para>ASF (Advanced / Active Streaming Format)</para>
    /// </summary>
    [System.Serializable]
    public sealed class asf_stream : MuxerBase
    {
        /// <summary>
        /// The Encoding flag marks packet_size as an option used when writing output.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "asf_stream";
        private const string ConstDescription = "ASF (Advanced / Active Streaming Format)";
        private static readonly string[] ConstExtensions = new[] { "asf", "wmv", "wma" };
        private const string ConstMimeType = "video/x-ms-asf";
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.msmpeg4v3;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.wmav2;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// The static OptionDefinitions collection is initialized before any instance exists, so
        /// the base receives the filled definitions here.
        /// </summary>
        public asf_stream() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("packet_size", "Packet size", 3200, ConstFlags1, 100, 65536),
        };

        /// <summary>
        /// <para>packet_size</para>
        /// <para>Packet size</para>
        /// <para>This option configures the ASF packet size. It defaults to 3200 bytes.</para>
        /// </summary>
        [Description("Packet size")]
        [DefaultValue(3200)]
        public int? packet_size
        {
            // The key string must match the definition name exactly, because the property reaches
            // the value only through this lookup.
            get => this.Options.Int["packet_size"];
            set => this.Options.Int["packet_size"] = value;
        }
    }
}
