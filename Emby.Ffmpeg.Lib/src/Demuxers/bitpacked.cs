namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    using Emby.Media.Model.Types;

    using static Emby.Ffmpeg.Model.Enums.AvOptionFlags;

    /// <summary>
    ///     <para>Details about the bitpacked demuxer.</para>
    /// </summary>
    [Serializable]
    public sealed class bitpacked : DemuxerBase
    {
        /// <summary>
        ///     <para>Flags for Demuxer_bitpacked</para>
        /// </summary>
        private const Model.Enums.AvOptionFlags ConstFlags1 = Decoding;

        /// <summary>
        ///     <para>The key for this item.</para>
        /// </summary>
        private const string ConstKey = "bitpacked";

        /// <summary>
        ///     <para>The description.</para>
        /// </summary>
        private const string ConstDescription = "Bitpacked";

        /// <summary>
        ///     <para>Supported file extensions of this demuxer.</para>
        /// </summary>
        private static readonly string[] ConstExtensions = { ConstKey };

        /// <summary>
        ///     <para>Initializes a new instance of the <see cref="bitpacked" /> class.</para>
        /// </summary>
        public bitpacked()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        ///     <para>Gets the options definitions for this demuxer.</para>
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
                                                                       {
                                                                           new OptionDefString(
                                                                               "pixel_format",
                                                                               "set pixel format",
                                                                               null,
                                                                               ConstFlags1),
                                                                           new OptionDefImageSize(
                                                                               "video_size",
                                                                               "set frame size",
                                                                               null,
                                                                               ConstFlags1),
                                                                           new OptionDefVideoRate(
                                                                               "framerate",
                                                                               "set frame rate",
                                                                               null,
                                                                               ConstFlags1)
                                                                       };

        /// <summary>
        ///     <para>Gets or sets the value of option pixel_format</para>
        ///     <para>Set pixel format</para>
        /// </summary>
        [Description("Set pixel format")]
        [DefaultValue(null)]
        public string pixel_format
        {
            get
            {
                // pixel_format is a free string in the String store. The definition gives no list
                // of allowed names, so the value is stored exactly as typed.
                return this.Options.String["pixel_format"];
            }

            set
            { 
                // Null is both the definition default and the value named by [DefaultValue(null)],
                // so keep the two in step if either changes.
                this.Options.String["pixel_format"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option video_size</para>
        ///     <para>Set frame size</para>
        /// </summary>
        [Description("Set frame size")]
        public Size? video_size
        {
            get
            {
                // This uses the same key and ImageSize store as the video_size definition above. A
                // 1920x1080 frame is new Size(1920, 1080).
                return this.Options.ImageSize["video_size"];
            }

            set
            { 
                // The definition default is null, and no bounds are declared for width or height.
                this.Options.ImageSize["video_size"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option framerate</para>
        ///     <para>Set frame rate</para>
        /// </summary>
        [Description("Set frame rate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get
            {
                // The rate is held as a Rational so that rates like 24000/1001 stay exact.
                return this.Options.VideoRate["framerate"];
            }

            set
            { 
                // The key must match the "framerate" definition name, and null matches its
                // default.
                this.Options.VideoRate["framerate"] = value;
            }
        }
    }
}
