/*
 * Describes the multipart JPEG muxer: mjpeg video only, no audio or subtitle codec, the .mjpg
 * extension, and one string option. The constructor hands that option to MuxerBase through the
 * static OptionDefinitions table.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]

    public sealed class mpjpeg
        : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        private const string ConstKey = "mpjpeg";
        private const string ConstDescription = "MIME multipart JPEG";
        private static readonly string[] ConstExtensions = new[] { "mjpg" };
        /// <summary>
        /// The boundary text in this MIME type is a fixed constant and is not built from the
        /// boundary_tag option anywhere in this class.
        /// </summary>
        private const string ConstMimeType = "multipart/x-mixed-replace;boundary=ffmpeg";
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mjpeg;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public mpjpeg() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// This single entry has a null default and no bounds, because its value is free text
        /// rather than a number.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
			{ "boundary_tag", "Boundary tag", null, ConstFlags1 },
        };

        #region Options

        [DefaultValue(null)]
        [Description("Boundary tag")]
        public string boundary_tag
        {
            // The value is read and written as plain text under the same key as the table entry,
            // with no checks in this class.
            get => Options.String["boundary_tag"];
            set => Options.String["boundary_tag"] = value;
        }

        #endregion Options

    }
}
