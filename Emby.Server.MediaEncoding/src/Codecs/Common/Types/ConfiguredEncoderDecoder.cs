using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using MediaBrowser.Model.Configuration;
using VideoDecoderBase = Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders.VideoDecoderBase;
using VideoEncoderBase = Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders.VideoEncoderBase;

namespace Emby.Server.MediaEncoding.Codecs.Common.Types
{
    /// <summary>
    /// Defines the <see cref="ConfiguredSubtitleDecoder" />
    /// </summary>
    public sealed class ConfiguredSubtitleDecoder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfiguredSubtitleDecoder"/> class.
        /// </summary>
        /// <param name="codec">The codec<see cref="SubtitleDecoderBase"/></param>
        public ConfiguredSubtitleDecoder(SubtitleDecoderBase codec)
        {
            Codec = codec;
        }

        /// <summary>
        /// Gets the Codec
        /// </summary>
        public SubtitleDecoderBase Codec { get; }
    }

    /// <summary>
    /// Defines the <see cref="ConfiguredSubtitleEncoder" />
    /// </summary>
    public sealed class ConfiguredSubtitleEncoder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfiguredSubtitleEncoder"/> class.
        /// </summary>
        /// <param name="codec">The codec<see cref="SubtitleEncoderBase"/></param>
        public ConfiguredSubtitleEncoder(SubtitleEncoderBase codec)
        {
            Codec = codec;
        }

        /// <summary>
        /// Gets the Codec
        /// </summary>
        public SubtitleEncoderBase Codec { get; }

        /// <summary>
        /// Gets or sets the EncoderParameters
        /// </summary>
        public EncoderParametersBase EncoderParameters { get; set; }
    }

    /// <summary>
    /// Defines the <see cref="ConfiguredVideoDecoder" />
    /// </summary>
    public sealed class ConfiguredVideoDecoder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfiguredVideoDecoder"/> class.
        /// </summary>
        /// <param name="codec">The codec<see cref="VideoDecoderBase"/></param>
        /// <param name="configuration">The configuration<see cref="CodecConfiguration"/></param>
        public ConfiguredVideoDecoder(VideoDecoderBase codec, CodecConfiguration configuration)
        {
            // Codec and Configuration are set once here and cannot be replaced afterwards.
            Codec = codec;
            Configuration = configuration;
        }

        /// <summary>
        /// Gets the Codec
        /// </summary>
        public VideoDecoderBase Codec { get; }

        /// <summary>
        /// Gets the Configuration
        /// </summary>
        public CodecConfiguration Configuration { get; }

        /// <summary>
        /// Gets or sets the EncoderFramework
        /// </summary>
        public SecondaryFrameworks? EncoderFramework { get; set; }
    }

    /// <summary>
    /// Defines the <see cref="ConfiguredVideoEncoder" />
    /// </summary>
    public sealed class ConfiguredVideoEncoder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfiguredVideoEncoder"/> class.
        /// </summary>
        /// <param name="codec">The codec<see cref="VideoEncoderBase"/></param>
        /// <param name="configuration">The configuration<see cref="CodecConfiguration"/></param>
        public ConfiguredVideoEncoder(VideoEncoderBase codec, CodecConfiguration configuration)
        {
            Codec = codec;
            Configuration = configuration;
        }

        /// <summary>
        /// Gets the Codec
        /// </summary>
        public VideoEncoderBase Codec { get; }

        /// <summary>
        /// Gets the Configuration
        /// </summary>
        public CodecConfiguration Configuration { get; }

        /// <summary>
        /// Gets or sets the EncoderParameters
        /// </summary>
        public EncoderParametersBase EncoderParameters { get; set; }
    }
}
