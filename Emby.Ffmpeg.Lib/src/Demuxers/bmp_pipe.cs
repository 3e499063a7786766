/*
 * Describes the demuxer registered under the key "bmp_pipe" ("piped bmp sequence") and exposes its
 * five decoding options as typed, nullable properties. The constructor passes the key, the
 * description, an empty extension list and the static OptionDefinitions to DemuxerBase, so every
 * instance reports the same definitions. Each property is a thin pass-through: its getter reads
 * and its setter writes the entry of the same name in one of the typed stores under this.Options
 * (Int, VideoRate, String, ImageSize or Bool), with no conversion or checking in this class. The
 * key string in each accessor has to stay equal to the name declared in OptionDefinitions.
 */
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
    ///     <para>Details about the bmp_pipe demuxer.</para>
    /// </summary>
    [Serializable]
    public sealed class bmp_pipe : DemuxerBase
    {
        /// <summary>
        ///     <para>Flags for Demuxer_bmp_pipe</para>
        /// </summary>
        private const Model.Enums.AvOptionFlags ConstFlags1 = Decoding;

        /// <summary>
        ///     <para>The key for this item.</para>
        /// </summary>
        private const string ConstKey = "bmp_pipe";

        /// <summary>
        ///     <para>The description.</para>
        /// </summary>
        private const string ConstDescription = "piped bmp sequence";

        /// <summary>
        ///     <para>Supported file extensions of this demuxer.</para>
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        /// <summary>
        ///     <para>Initializes a new instance of the <see cref="bmp_pipe" /> class.</para>
        /// </summary>
        public bmp_pipe()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        ///     <para>Gets the options definitions for this demuxer.</para>
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
                                                                       {
                                                                           new OptionDefInt(
                                                                               "frame_size",
                                                                               "force frame size in bytes",
                                                                               0,
                                                                               ConstFlags1,
                                                                               0,
                                                                               int.MaxValue),
                                                                           new OptionDefVideoRate(
                                                                               "framerate",
                                                                               "set the video framerate",
                                                                               null,
                                                                               ConstFlags1),
                                                                           new OptionDefString(
                                                                               "pixel_format",
                                                                               "set video pixel format",
                                                                               null,
                                                                               ConstFlags1),
                                                                           new OptionDefImageSize(
                                                                               "video_size",
                                                                               "set video size",
                                                                               null,
                                                                               ConstFlags1),
                                                                           new OptionDefBool(
                                                                               "loop",
                                                                               "force loop over input file sequence",
                                                                               false,
                                                                               "False",
                                                                               ConstFlags1)
                                                                       };

        /// <summary>
        ///     <para>Gets or sets the value of option frame_size</para>
        ///     <para>Force frame size in bytes</para>
        /// </summary>
        [Description("Force frame size in bytes")]
        [DefaultValue(0)]
        public int? frame_size
        {
            // Returns whatever the Int store holds under "frame_size"; nothing in this getter
            // substitutes the declared default of 0 when the store holds no value.
            get
            {
                return this.Options.Int["frame_size"];
            }

            // The setter does not apply the 0 to int.MaxValue range from the OptionDefInt, so a
            // value such as -1 reaches the Int store unchanged from here.
            set
            { 
                // The literal key must match the OptionDefInt name "frame_size" exactly, or the
                // property and its definition would refer to different entries.
                this.Options.Int["frame_size"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option framerate</para>
        ///     <para>Set the video framerate</para>
        /// </summary>
        [Description("Set the video framerate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            // Frame rate lives in the VideoRate store as a Rational?, matching the
            // OptionDefVideoRate definition, whose default is null.
            get
            {
                return this.Options.VideoRate["framerate"];
            }

            // The value is forwarded to the store as given, with no reduction or validation in
            // this setter.
            set
            { 
                this.Options.VideoRate["framerate"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option pixel_format</para>
        ///     <para>Set video pixel format</para>
        /// </summary>
        [Description("Set video pixel format")]
        public string pixel_format
        {
            // Pixel format is kept as plain text in the String store; this getter does not check
            // it against any list of formats.
            get
            {
                return this.Options.String["pixel_format"];
            }

            // Any string, including null or an empty string, is written under "pixel_format"
            // unchanged.
            set
            { 
                this.Options.String["pixel_format"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option video_size</para>
        ///     <para>Set video size</para>
        /// </summary>
        [Description("Set video size")]
        public Size? video_size
        {
            // The size comes back as a System.Drawing.Size?, so a 640 by 480 frame is read as
            // Width 640 and Height 480.
            get
            {
                return this.Options.ImageSize["video_size"];
            }

            // Writes the Size to the ImageSize store; null is passed on as null.
            set
            { 
                this.Options.ImageSize["video_size"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option loop</para>
        ///     <para>Force loop over input file sequence</para>
        /// </summary>
        [Description("Force loop over input file sequence")]
        [DefaultValue(false)]
        public bool? loop
        {
            // Looping is read from the Bool store; the definition declares false as default, with
            // "False" as its text form.
            get
            {
                return this.Options.Bool["loop"];
            }

            // True, false or null is stored under "loop" exactly as assigned.
            set
            { 
                this.Options.Bool["loop"] = value;
            }
        }
    }
}
