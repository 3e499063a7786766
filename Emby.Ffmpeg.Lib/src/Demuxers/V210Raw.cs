namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;

    /// <inheritdoc />
    [Serializable]
    public sealed class V210Raw : DemuxerBase
    {
        /// <summary>
        /// The flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        /// <summary>
        /// The key.
        /// </summary>
        private const string ConstKey = "v210";

        /// <summary>
        /// The description.
        /// </summary>
        private const string ConstDescription = "Uncompressed 4:2:2 10-bit";

        /// <summary>
        /// The extensions.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]
        {
            "v210",
        };

        /// <inheritdoc />
        public V210Raw()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the options definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefImageSize("video_size", "set frame size", null, ConstFlags1),
            new OptionDefVideoRate("framerate", "set frame rate", null, ConstFlags1),
        };

        /// <summary>
        /// Gets or sets the key:video_size description:Set frame size.
        /// </summary>
        [Description("Set frame size")]
        public Size? video_size
        {
            // The key must match the "video_size" entry in OptionDefinitions, whose default is
            // null. Unlike framerate, this property carries no [DefaultValue].
            get
            {
                return this.Options.ImageSize["video_size"];
            }

            // v210 packs 6 pixels into 16 bytes, so a 1920-wide frame takes 1920 / 6 × 16 = 5120
            // bytes per row.
            set
            {
                this.Options.ImageSize["video_size"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the key:framerate description:Set frame rate.
        /// </summary>
        [Description("Set frame rate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            // Mirrors the "framerate" definition. The [DefaultValue(null)] above matches its null
            // default, so change both together.
            get
            {
                return this.Options.VideoRate["framerate"];
            }

            // The getter and setter must share the key "framerate", or a value written here would
            // not be read back.
            set
            {
                this.Options.VideoRate["framerate"] = value;
            }
        }
    }
}
