/*
 * Describes the raw HEVC muxer. It registers the hevc, h265 and 265 extensions and no MIME type.
 * Its only default codec is hevc video, with no audio or subtitle codec. It hands MuxerBase an
 * empty option definition list, so it declares no muxer-specific options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// http://ffmpeg.org/ffmpeg-formats.html#hevc
    /// </summary>
    [System.Serializable]
    public sealed class HevcMuxer : MuxerBase
    {
        private const string ConstKey = "hevc";
        private const string ConstDescription = "raw HEVC video";
        private static readonly string[] ConstExtensions = { "hevc", "h265", "265" };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.hevc;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public HevcMuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// The collection is empty rather than null, so the base constructor receives a list here
        /// just as it does from the other muxers.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
