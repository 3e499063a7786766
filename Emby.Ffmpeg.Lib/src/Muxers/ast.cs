/*
 * Registers the AST audio muxer with no MIME type and with pcm_s16be_planar as its audio codec.
 * Two 64-bit options, loopstart and loopend, are declared in milliseconds in the static
 * collection. Each is exposed as a nullable long property that reads and writes the instance's
 * Int64 option table by name.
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
    /// <para>AST (Audio Stream)</para>
    /// </summary>
    [System.Serializable]
    public sealed class ast : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "ast";
        private const string ConstDescription = "AST (Audio Stream)";
        private static readonly string[] ConstExtensions = new[] { ConstKey };
        /// <summary>
        /// With a null MIME type, the base gets no content type for this format.
        /// </summary>
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16be_planar;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public ast() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt64("loopstart", "Loopstart position in milliseconds.", -1L, ConstFlags1, -1L, 2147483647L),
            new OptionDefInt64("loopend", "Loopend position in milliseconds.", 0L, ConstFlags1, 0L, 2147483647L),
        };

        /// <summary>
        /// <para>loopstart</para>
        /// <para>Loopstart position in milliseconds.</para>
        /// </summary>
        [Description("Loopstart position in milliseconds.")]
        [DefaultValue(-1)]
        public long? loopstart
        {
            // The attribute above gives -1 as an int literal while the property is long?; it
            // mirrors the definition default and should change with it.
            get => this.Options.Int64["loopstart"];
            set => this.Options.Int64["loopstart"] = value;
        }

        /// <summary>
        /// <para>loopend</para>
        /// <para>Loopend position in milliseconds.</para>
        /// </summary>
        [Description("Loopend position in milliseconds.")]
        [DefaultValue(0)]
        public long? loopend
        {
            // loopend uses the same Int64 table under its own key; its attribute default of 0
            // matches the definition.
            get => this.Options.Int64["loopend"];
            set => this.Options.Int64["loopend"] = value;
        }
    }
}
