/*
 * Registers the SubStation Alpha subtitle muxer with the shared base. It carries only a subtitle
 * codec, ass, and no video or audio codec. Its one boolean option, ignore_readorder, is declared
 * in the static collection and accessed by name through the instance's Options store.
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
    /// <para>SSA (SubStation Alpha) subtitle</para>
    /// </summary>
    [System.Serializable]
    public sealed class ass : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "ass";
        private const string ConstDescription = "SSA (SubStation Alpha) subtitle";
        /// <summary>
        /// Reuses ConstKey, so the first extension is "ass", followed by "ssa". A const can be
        /// referenced here regardless of declaration order.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { ConstKey, "ssa" };
        private const string ConstMimeType = "text/x-ass";
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = SubtitleMediaTypes.ass;

        public ass() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("ignore_readorder", "write events immediately, even if they're out-of-order", false, "False", ConstFlags1),
        };

        /// <summary>
        /// <para>ignore_readorder</para>
        /// <para>write events immediately, even if they're out-of-order</para>
        /// </summary>
        [Description("Write events immediately, even if they're out-of-order")]
        [DefaultValue(false)]
        public bool? ignore_readorder
        {
            // Reads and writes go through the Bool table keyed by "ignore_readorder", which
            // matches the name in the definition above.
            get => this.Options.Bool["ignore_readorder"];
            set => this.Options.Bool["ignore_readorder"] = value;
        }
    }
}
