/*
 * Describes the chromaprint muxer with a fixed key and description, no file extensions, no MIME
 * type, and 16-bit little-endian PCM as its only default codec. The constructor hands these to
 * MuxerBase together with a static set of three option definitions. The typed properties read and
 * write the base class's Options.Int store, keyed by the same nameof names that the definitions
 * use.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using Ffmpeg.Model.Features.Muxers;
    using Ffmpeg.Model.Options.Collections;
    using Ffmpeg.Model.Options.Definitions;
    using System;
    using System.ComponentModel;

    using static Ffmpeg.Model.Enums.AvOptionFlags;

    [Serializable]
    public sealed class chromaprint : MuxerBase
    {
        private const Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Encoding;
        private const string ConstKey = "chromaprint";
        private const string ConstDescription = "Chromaprint";
        private static readonly string[] ConstExtensions = new string[] { };
        private const string ConstMimeType = null;
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Media.Model.Enums.AudioMediaTypes.pcm_s16le;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// OptionDefinitions is a static property, so it is initialised before any instance
        /// constructor runs and the base receives the full collection.
        /// </summary>
        public chromaprint() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        { }

        /// <summary>
        /// Names come from nameof on the matching properties, so a renamed property renames its
        /// option key too. silence_threshold accepts -1 through 32767 (short.MaxValue), and
        /// algorithm accepts 0 upward with default 1.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(nameof(silence_threshold), "threshold for detecting silence",
                -1, Encoding,
                min: -1,
                max: 32767),

            new OptionDefInt(nameof(algorithm), "version of the fingerprint algorithm",
                1, Encoding,
                min: 0,
                max: int.MaxValue),

            new OptionDefEnum(nameof(fp_format), "fingerprint format to write",
                (int)fp_formatEnum.base64,
                Encoding,
                min: (int)fp_formatEnum.raw,
                max: (int)fp_formatEnum.base64, null,
                new EnumValueCollection()
                {
                    { (int)fp_formatEnum.raw, "raw", "binary raw fingerprint" , Encoding },
                    { (int)fp_formatEnum.compressed, "compressed", "binary compressed fingerprint", Encoding },
                    { (int)fp_formatEnum.base64, "base64", "Base64 compressed fingerprint", Encoding }
                })
        };

        #region Raw Options

        /// <summary>
        /// Matches the definition's default, which is also its minimum.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Threshold for detecting silence")]
        public int? silence_threshold { get => Options.Int[nameof(silence_threshold)]; set => Options.Int[nameof(silence_threshold)] = value; }

        [DefaultValue(1)]
        [Description("Version of the fingerprint algorithm")]
        public int? algorithm { get => Options.Int[nameof(algorithm)]; set => Options.Int[nameof(algorithm)] = value; }

        /// <summary>
        /// The value is stored as the enum's integer, so the default base64 is 2 and the definition
        /// allows 0 through 2. The getter casts back, and a null stored value yields null.
        /// </summary>
        [DefaultValue((int)fp_formatEnum.base64)]
        [Description("Fingerprint format to write")]
        public fp_formatEnum? fp_format { get => (fp_formatEnum?)Options.Int[nameof(fp_format)]; set => Options.Int[nameof(fp_format)] = (int?)value; }

        #endregion

        /// <summary>
        /// Members take the implicit values 0, 1 and 2 in order, and the definition's default, min
        /// and max depend on them, so reordering or inserting members changes stored values.
        /// </summary>
        public enum fp_formatEnum
        {
            [Description("Binary raw fingerprint")]
            raw,
            [Description("Binary compressed fingerprint")]
            compressed,
            [Description("Base64 compressed fingerprint")]
            base64,
        }
    }
}
