/*
 * Declares the muxer registered as sdl,sdl2, which takes only rawvideo and no audio or subtitle
 * stream, and lists seven window options. The constructor passes these static values to MuxerBase.
 * Each public property reads or writes one option through the typed indexers of Options, using the
 * same name string as its definition in OptionDefinitions, so a renamed option must change in both
 * places.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System.Drawing;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [System.Serializable]
    public sealed class sdl_sdl2 : MuxerBase
    {
        #region Constructors

        public sdl_sdl2()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Constants

        /// <summary>
        /// Every option below uses this single flag, so changing it changes all seven.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        /// <summary>
        /// Key holds two names separated by a comma in one string.
        /// </summary>
        private const string ConstKey = "sdl,sdl2";

        private const string ConstDescription = "SDL2 output device";

        private static readonly string[] ConstExtensions = {};

        /// <summary>
        /// Mime type, audio codec and subtitle codec are null, and extensions are empty; rawvideo
        /// is the only stream type named.
        /// </summary>
        private const string ConstMimeType = null;

        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.rawvideo;

        private static readonly AudioMediaTypes? ConstAudioCodec = null;

        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        #endregion Constants



        #region AvOption Definitions

        /// <summary>
        /// Each entry gives name, description, default and flags, and the integer entries also give
        /// a min and max: window_x and window_y span the full int range, while window_enable_quit
        /// is limited to 0 through 1.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
            {
                new OptionDefString("window_title", "set SDL window title", default, ConstFlags1),
                new OptionDefImageSize("window_size", "set SDL window forced size", default, ConstFlags1),
                new OptionDefInt("window_x", "set SDL window x position", 0x2FFF0000, ConstFlags1, int.MinValue, int.MaxValue),
                new OptionDefInt("window_y", "set SDL window y position", 0x2FFF0000, ConstFlags1, int.MinValue, int.MaxValue),
                new OptionDefBool("window_fullscreen", "set SDL window fullscreen", false, "False", ConstFlags1),
                new OptionDefBool("window_borderless", "set SDL window border off", false, "False", ConstFlags1),
                new OptionDefInt("window_enable_quit", "set if quit action is available", 1, ConstFlags1, 0, 1),
            };

        #endregion AvOption Definitions

        #region Fields



        #endregion Fields

        #region Properties

        /// <summary>
        /// <para>
        /// Set SDL window title
        /// </para>
        /// </summary>
        [Description("Set SDL window title")]
        public string window_title
        {
            // The key string must match the window_title definition name, or the indexer looks up
            // a different option.
            get => Options.String["window_title"];
            set => Options.String["window_title"] = value;
        }

        /// <summary>
        /// <para>
        /// Set SDL window forced size
        /// </para>
        /// </summary>
        [Description("Set SDL window forced size")]
        public Size? window_size
        {
            // The ImageSize indexer yields a nullable Size, so null stands for no forced size.
            get => Options.ImageSize["window_size"];
            set => Options.ImageSize["window_size"] = value;
        }

        /// <summary>
        /// <para>
        /// Set SDL window x position
        /// </para>
        /// </summary>
        [Description("Set SDL window x position")]
        [DefaultValue(0x2FFF0000)]
        public int? window_x
        {
            // The DefaultValue attribute repeats the default from the window_x definition; change
            // both together to keep them in step.
            get => Options.Int["window_x"];
            set => Options.Int["window_x"] = value;
        }

        /// <summary>
        /// <para>
        /// Set SDL window y position
        /// </para>
        /// </summary>
        [Description("Set SDL window y position")]
        [DefaultValue(0x2FFF0000)]
        public int? window_y
        {
            // Same default and full int range as window_x, and the attribute again repeats the
            // definition default.
            get => Options.Int["window_y"];
            set => Options.Int["window_y"] = value;
        }

        /// <summary>
        /// <para>
        /// Set SDL window fullscreen
        /// </para>
        /// </summary>
        [Description("Set SDL window fullscreen")]
        [DefaultValue(false)]
        public bool? window_fullscreen
        {
            // Defaults to false both here and in the definition, whose entry also carries the text
            // False.
            get => Options.Bool["window_fullscreen"];
            set => Options.Bool["window_fullscreen"] = value;
        }

        /// <summary>
        /// <para>
        /// Set SDL window border off
        /// </para>
        /// </summary>
        [Description("Set SDL window border off")]
        [DefaultValue(false)]
        public bool? window_borderless
        {
            // Uses the same Bool indexer as window_fullscreen, under its own key.
            get => Options.Bool["window_borderless"];
            set => Options.Bool["window_borderless"] = value;
        }

        /// <summary>
        /// <para>
        /// Set if quit action is available
        /// </para>
        /// </summary>
        [Description("Set if quit action is available")]
        [DefaultValue(1)]
        public int? window_enable_quit
        {
            // Typed int rather than bool, with the definition limiting it to 0 or 1 and defaulting
            // to 1.
            get => Options.Int["window_enable_quit"];
            set => Options.Int["window_enable_quit"] = value;
        }

        #endregion Properties
    }
}
