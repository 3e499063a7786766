/*
 * Describes an output format; FfmpegCommand writes its key after "-f", following the output's
 * options, and only when the key is not null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Model.Features.Muxers
{
    /// <summary>
    /// An output format (-f name) with its file extensions, mime type and default codecs.
    /// </summary>
    [Serializable]
    public abstract class MuxerBase : FeatureBase
    {
        protected MuxerBase(string key, string description, IEnumerable<string> extensions, string mimeType, VideoMediaTypes? videoCodec, AudioMediaTypes? audioCodec, SubtitleMediaTypes? subtitleCodec, OptionDefCollection optionDefinitions)
            : base(key, description, optionDefinitions)
        {
            // A null list becomes empty; ToList copies the sequence, so the caller's later changes
            // do not show here.
            Extensions = (extensions ?? Enumerable.Empty<string>()).ToList().AsReadOnly();
            MimeType = mimeType;
            VideoCodec = videoCodec;
            AudioCodec = audioCodec;
            SubtitleCodec = subtitleCodec;
        }

        public IReadOnlyList<string> Extensions { get; }

        public string MimeType { get; }

        /// <summary>
        /// Null when the format names no default video codec; the same holds for audio and
        /// subtitles below.
        /// </summary>
        public VideoMediaTypes? VideoCodec { get; }

        public AudioMediaTypes? AudioCodec { get; }

        public SubtitleMediaTypes? SubtitleCodec { get; }
    }
}
