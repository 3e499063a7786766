/*
 * Describes one muxer as fixed values (key, description, extensions, MIME type and default codecs)
 * and passes them to the MuxerBase constructor. Every instance passes the same values.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <remarks>ffmpeg -hide_banner -h muxer=dnxhd</remarks>
    [Serializable]
    public sealed class dnxhd : MuxerBase
    {
        private const string ConstKey = "dnxhd";
        private const string ConstDescription = "raw DNxHD (SMPTE VC-3)";
        /// <summary>
        /// Two extensions are listed, and the array keeps them in the order written.
        /// </summary>
        private static readonly string[] ConstExtensions = { "dnxhd", "dnxhr" };
        private const string ConstMimeType = null;

        /// <summary>
        /// Only the video slot is set. Audio and subtitle stay null, so the base gets a default
        /// video codec and nothing else.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Emby.Media.Model.Enums.VideoMediaTypes.dnxhd;
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = null;
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public dnxhd() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
