/*
 * Pairs a video codec with its stored configuration and an optional encoder setting. The
 * one-argument constructor builds a default configuration keyed by the codec's Id: enabled, with
 * priority 0.
 */
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Model.Configuration;

namespace Emby.Server.MediaEncoding.Codecs.Common.Types
{
    public class ConfiguredVideoCodec
    {
        public ConfiguredVideoCodec(CodecConfiguration configuration, VideoCodecBase codec)
        {
            Configuration = configuration;
            Codec = codec;
        }

        public ConfiguredVideoCodec(VideoCodecBase codec)
        {
            Configuration = new CodecConfiguration()
            {
                CodecId = codec.Id,
                Priority = 0,
                IsEnabled = true
            };
            Codec = codec;
        }

        public CodecConfiguration Configuration { get; }

        public virtual VideoCodecBase Codec { get; }

        /// <summary>
        /// Neither constructor sets this, so it stays null until a caller assigns it.
        /// </summary>
        public EncoderSetting Setting { get; set; }
    }
}
