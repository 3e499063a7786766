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
    ///     <para>Details about the bin demuxer.</para>
    /// </summary>
    [Serializable]
    public sealed class BinaryTextDemuxer : DemuxerBase
    {
        /// <summary>
        ///     <para>Flags for Demuxer_bin</para>
        /// </summary>
        private const Model.Enums.AvOptionFlags ConstFlags1 = Decoding;

        /// <summary>
        ///     <para>The key for this item.</para>
        /// </summary>
        private const string ConstKey = "bin";

        /// <summary>
        ///     <para>The description.</para>
        /// </summary>
        private const string ConstDescription = "Binary text";

        /// <summary>
        ///     <para>Supported file extensions of this demuxer.</para>
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        /// <summary>
        ///     <para>Initializes a new instance of the <see cref="BinaryTextDemuxer" /> class.</para>
        /// </summary>
        public BinaryTextDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        ///     <para>Gets the options definitions for this demuxer.</para>
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
                                                                       {
                                                                           new OptionDefInt(
                                                                               "linespeed",
                                                                               "set simulated line speed (bytes per second)",
                                                                               6000,
                                                                               ConstFlags1,
                                                                               1,
                                                                               int.MaxValue),
                                                                           new OptionDefImageSize(
                                                                               "video_size",
                                                                               "set video size, such as 640x480 or hd720.",
                                                                               null,
                                                                               ConstFlags1),
                                                                           new OptionDefVideoRate(
                                                                               "framerate",
                                                                               "set framerate (frames per second)",
                                                                               null,
                                                                               ConstFlags1)
                                                                       };

        /// <summary>
        ///     <para>Gets or sets the value of option linespeed</para>
        ///     <para>Set simulated line speed (bytes per second)</para>
        /// </summary>
        [Description("Set simulated line speed (bytes per second)")]
        [DefaultValue(6000)]
        public int? linespeed
        {
            get
            {
                // This reads from the Int store because the definition is an OptionDefInt. The key
                // must stay the same literal as the name given in OptionDefinitions, since that
                // name is the only link between the two.
                return this.Options.Int["linespeed"];
            }

            set
            { 
                // The definition declares a range of 1 to int.MaxValue and a default of 6000, and
                // this setter stores the value unchanged. At 6000 bytes per second, 12000 bytes of
                // text take 2 seconds to show.
                this.Options.Int["linespeed"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option video_size</para>
        ///     <para>Set video size, such as 640x480 or hd720.</para>
        /// </summary>
        [Description("Set video size, such as 640x480 or hd720.")]
        public Size? video_size
        {
            get
            {
                // The value is kept in the ImageSize store under the same key as the definition.
                // Text such as 640x480 corresponds here to new Size(640, 480).
                return this.Options.ImageSize["video_size"];
            }

            set
            { 
                // Assigning null matches the definition's own default of null.
                this.Options.ImageSize["video_size"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option framerate</para>
        ///     <para>Set framerate (frames per second)</para>
        /// </summary>
        [Description("Set framerate (frames per second)")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get
            {
                // Frame rates are held as a Rational, so a rate such as 30000/1001 keeps its exact
                // value instead of being rounded to 29.97.
                return this.Options.VideoRate["framerate"];
            }

            set
            { 
                // Null matches the definition default. The [DefaultValue(null)] above repeats it
                // and should change together with it.
                this.Options.VideoRate["framerate"] = value;
            }
        }
    }
}
