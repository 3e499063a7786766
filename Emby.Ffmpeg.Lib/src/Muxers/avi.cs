/*
 * Registers the AVI muxer with the shared base, using extension "avi", MIME type
 * "video/x-msvideo", mpeg4 video and mp3 audio. Three options are declared in the static
 * collection: one integer and two booleans, each flagged for encoding. Each is exposed as a
 * nullable property that reads and writes the instance's Options store under the same name as its
 * definition.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// <para>AVI (Audio Video Interleaved)</para>
    /// </summary>
    [System.Serializable]
    public sealed class avi : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "avi";
        private const string ConstDescription = "AVI (Audio Video Interleaved)";
        private static readonly string[] ConstExtensions = new[] { ConstKey };
        private const string ConstMimeType = "video/x-msvideo";
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg4;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp3;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public avi() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("reserve_index_space", "reserve space (in bytes) at the beginning of the file for each stream index", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefBool("write_channel_mask", "write channel mask into wave format header", true, "True", ConstFlags1),
            new OptionDefBool("flipped_raw_rgb", "Raw RGB bitmaps are stored bottom-up", false, "False", ConstFlags1),
        };

        /// <summary>
        /// <para>reserve_index_space</para>
        /// <para>reserve space (in bytes) at the beginning of the file for each stream index</para>
        /// </summary>
        [Description("Reserve space (in bytes) at the beginning of the file for each stream index")]
        [DefaultValue(0)]
        public int? reserve_index_space
        {
            // Integer lookup by the definition name; the DefaultValue(0) above mirrors the
            // definition's default.
            get => this.Options.Int["reserve_index_space"];
            set => this.Options.Int["reserve_index_space"] = value;
        }

        /// <summary>
        /// <para>write_channel_mask</para>
        /// <para>write channel mask into wave format header</para>
        /// </summary>
        [Description("Write channel mask into wave format header")]
        [DefaultValue(true)]
        public bool? write_channel_mask
        {
            // The DefaultValue(true) above mirrors the true default in the definition, so both
            // should change together.
            get => this.Options.Bool["write_channel_mask"];
            set => this.Options.Bool["write_channel_mask"] = value;
        }

        /// <summary>
        /// <para>flipped_raw_rgb</para>
        /// <para>Raw RGB bitmaps are stored bottom-up</para>
        /// </summary>
        [Description("Raw RGB bitmaps are stored bottom-up")]
        [DefaultValue(false)]
        public bool? flipped_raw_rgb
        {
            // flipped_raw_rgb reads and writes the Bool table under its definition name; its
            // default of false is repeated in the attribute above.
            get => this.Options.Bool["flipped_raw_rgb"];
            set => this.Options.Bool["flipped_raw_rgb"] = value;
        }
    }
}
