/*
 * Describes the MP3 audio output format. The constructor passes fixed constants and a static
 * collection of three encoding option definitions to MuxerBase. Three nullable properties read and
 * write the matching entries of the inherited Options store by name. Each property name must equal
 * the name string in its definition, because the accessors use nameof as the lookup key.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    ///     MP3 (MPEG audio layer 3)
    /// </summary>
    [Serializable]
    public sealed class mp3 : MuxerBase
    {
        /// <summary>
        /// All three option definitions below share this flag, which marks each of them as an
        /// encoding option.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        private const string ConstKey = "mp3";
        private const string ConstDescription = "MP3 (MPEG audio layer 3)";
        /// <summary>
        /// Reuses the key, so mp3 is the only extension.
        /// </summary>
        private static readonly string[] ConstExtensions = {
            ConstKey
        };

        private const string ConstMimeType = "audio/mpeg";
        /// <summary>
        /// Unlike in the mp2 format, the video slot here names png rather than null.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.png;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp3;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public mp3() : base(ConstKey,
                            ConstDescription,
                            ConstExtensions,
                            ConstMimeType,
                            ConstVideoCodec,
                            ConstAudioCodec,
                            ConstSubtitleCodec,
                            OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefInt("id3v2_version",
                                 "Select ID3v2 version to write. Currently 3 and 4 are supported.",
                                 4,
                                 ConstFlags1,
                                 0,
                                 4),
                new OptionDefBool("write_id3v1",
                                  "Enable ID3v1 writing. ID3v1 tags are written in UTF-8 which may not be " +
                                  "supported by most software.",
                                  false,
                                  "False",
                                  ConstFlags1),
                new OptionDefBool("write_xing",
                                  "Write the Xing header containing file duration.",
                                  true,
                                  "True",
                                  ConstFlags1)
            };

        #region Options

        #region Ints

        /// <summary>
        ///     Select ID3v2 version to write. Currently 3 and 4 are supported.
        /// </summary>
        [DefaultValue(4)]
        [Description("Select ID3v2 version to write. Currently 3 and 4 are supported.")]
        public int? id3v2_version
        {
            // nameof yields "id3v2_version", the same string as the definition name, so renaming
            // the property changes the lookup key and detaches it from its definition.
            get => Options.Int[nameof(id3v2_version)];
            set => Options.Int[nameof(id3v2_version)] = value;
        }

        #endregion

        #region Bools

        /// <summary>
        ///     Enable ID3v1 writing. ID3v1 tags are written in UTF-8 which may not be supported by most software.
        /// </summary>
        [DefaultValue(false)]
        [Description("Enable ID3v1 writing. ID3v1 tags are written in UTF-8 which may not be "
                   + "supported by most software.")]
        public bool? write_id3v1
        {
            // Uses the Bool store rather than the Int store, keyed by "write_id3v1" to match the
            // write_id3v1 definition.
            get => Options.Bool[nameof(write_id3v1)];
            set => Options.Bool[nameof(write_id3v1)] = value;
        }

        /// <summary>
        ///     Write the Xing header containing file duration.
        /// </summary>
        [DefaultValue(true)]
        [Description("Write the Xing header containing file duration.")]
        public bool? write_xing
        {
            // Uses the same keyed lookup as write_id3v1, and the key must stay "write_xing" to
            // match its definition.
            get => Options.Bool[nameof(write_xing)];
            set => Options.Bool[nameof(write_xing)] = value;
        }

        #endregion

        #endregion
    }
}
