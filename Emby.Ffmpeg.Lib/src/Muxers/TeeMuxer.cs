#pragma warning disable 108, 114, 1591

using System;
using System.ComponentModel;
using System.Linq;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// Pseudo-format that feeds several muxers. It has no extension, no MIME type and no default
    /// codec, so those values are empty or null.
    /// </summary>
    [Serializable]
    public sealed class TeeMuxer : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "tee";
        private const string ConstDescription = "Multiple muxer tee";
        /// <summary>
        /// An empty array, not null, gives callers a list they can still enumerate.
        /// </summary>
        private static readonly string[] ConstExtensions = { };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Passes four nulls and an empty array, so the base gets no format-specific defaults
        /// beyond the key and description.
        /// </summary>
        public TeeMuxer() : base(
            key: ConstKey,
            description: ConstDescription,
            extensions: ConstExtensions,
            mimeType: ConstMimeType,
            videoCodec: ConstVideoCodec,
            audioCodec: ConstAudioCodec,
            subtitleCodec: ConstSubtitleCodec,
            optionDefinitions: OptionDefinitions)
        {

        }

        /// <summary>
        /// use_fifo defaults to false, with "False" as its text form; fifo_options defaults to
        /// null, and both carry the Encoding flag from ConstFlags1.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefBool(key: "use_fifo" , description: "Use fifo pseudo-muxer to separate actual muxers from encoder" , defaultValue: false , defaultValueText: "False" , flags: ConstFlags1),
            new OptionDefString(key: "fifo_options" , description: "fifo pseudo-muxer options" , defaultValue: null , flags: ConstFlags1)
        };
        [DefaultValue(false)]
        [Description("Use fifo pseudo-muxer to separate actual muxers from encoder")]
        public bool? use_fifo { get => Options.Bool["use_fifo"]; set => Options.Bool["use_fifo"] = value; }
        /// <summary>
        /// No DefaultValue attribute here, in line with the definition's null default.
        /// </summary>
        [Description("Fifo pseudo-muxer options")]
        public string fifo_options { get => Options.String["fifo_options"]; set => Options.String["fifo_options"] = value; }
    }
}
