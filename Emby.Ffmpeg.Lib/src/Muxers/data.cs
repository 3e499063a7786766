/*
 * Describes one muxer as a fixed set of values (key, description, extensions, MIME type and
 * default video, audio and subtitle codecs) and passes them to the MuxerBase constructor. Nothing
 * is computed, so every instance passes identical values.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <remarks>ffmpeg -hide_banner -h muxer=data</remarks>
    [Serializable]
    public sealed class data : MuxerBase
    {
        private const string ConstKey = "data";
        private const string ConstDescription = "raw data";
        /// <summary>
        /// The extension list is an empty array rather than null, so the base always receives a
        /// real zero-length array.
        /// </summary>
        private static readonly string[] ConstExtensions = Array.Empty<string>();
        private const string ConstMimeType = null;

        /// <summary>
        /// All three codec slots are null, so no default video, audio or subtitle codec is
        /// supplied.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = null;
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public data() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
