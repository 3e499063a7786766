/*
 * Describes the raw FLAC muxer with one option, write_header. The property reads and writes the
 * inherited Options store through the Bool indexer under the literal key "write_header". The
 * static definition list declares that key through nameof with a default of true and the Encoding
 * flag, and the constructor passes this single shared list to MuxerBase.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    ///     flac.cs
    /// </summary>
    [Serializable]
    public sealed class flac : MuxerBase
    {
        /// <summary>
        ///     flac
        /// </summary>
        public flac()
            : base (
                key: ConstKey, description:ConstDescription, extensions:ConstExtensions, mimeType:ConstMimeType,
                videoCodec: ConstVideoCodec, audioCodec: ConstAudioCodec, subtitleCodec: ConstSubtitleCodec,
                optionDefinitions: OptionDefinitions)
        { }


        /// <summary>
        ///     Write the file header
        /// </summary>
        [Description("Write the file header")]
        [DefaultValue(true)]
        public bool? write_header { get => Options.Bool["write_header"]; set => Options.Bool["write_header"] = value; }


        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "flac";
        private const string ConstDescription = "raw FLAC";
        /// <summary>
        /// The extension array reuses ConstKey, so it resolves to "flac"; renaming the key also
        /// changes the extension.
        /// </summary>
        private static readonly string[] ConstExtensions = { ConstKey };
        /// <summary>
        /// This is the only muxer among these files that passes a non-null MIME type.
        /// </summary>
        private const string ConstMimeType = "audio/x-flac";
        /// <summary>
        /// A video codec, png, is declared next to the flac audio codec, so this muxer carries two
        /// stream types.
        /// </summary>
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Media.Model.Enums.VideoMediaTypes.png;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Media.Model.Enums.AudioMediaTypes.flac;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;
        // ReSharper restore FieldCanBeMadeReadOnly.Local


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
		    new OptionDefBool(key: nameof(write_header), description:"Write the file header", defaultValue: true, defaultValueText:"True", flags: ConstFlags1),
        };


    }
}
