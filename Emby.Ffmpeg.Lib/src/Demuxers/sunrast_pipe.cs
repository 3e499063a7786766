/*
 * Describes the sunrast_pipe demuxer to DemuxerBase with its key, its description, no extensions,
 * and the same five decoding options as sgi_pipe: frame_size, framerate, pixel_format, video_size
 * and loop. The static definitions are created once and handed to the base constructor. Each
 * nullable property forwards to a typed store on the base Options, indexed by the same string that
 * names its definition, so the two must stay identical. The DefaultValue attributes restate the
 * definition defaults, 0 and false, and do not set them.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

// ReSharper disable InconsistentNaming

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SUNRAST_PIPE demuxer
    /// </summary>
    [System.Serializable]
    public sealed class sunrast_pipe : DemuxerBase
    {
        /// <summary>
        /// All five options below share this decoding flag.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "sunrast_pipe";

        private const string ConstDescription = "piped sunrast sequence";

        /// <summary>
        /// The extension array is empty but non-null, so no extension is listed.
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        /// <summary>
        /// frame_size is the only option with a range, 0 through int.MaxValue, and its default is
        /// 0. framerate, pixel_format and video_size default to null. loop defaults to false, and
        /// its text default comes from false.ToString().
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            // frame_size
            new OptionDefInt(
                "frame_size",
                "force frame size in bytes",
                0,
                ConstFlags1, 
                0, 
                int.MaxValue),

            // framerate
            new OptionDefVideoRate(
                "framerate",
                "set the video framerate",
                null,
                ConstFlags1),

            // pixel_format
            new OptionDefString(
                "pixel_format",
                "set video pixel format", 
                null,
                ConstFlags1),

            // video_size
            new OptionDefImageSize(
                "video_size",
                "set video size",
                null,
                ConstFlags1),

            // loop
            new OptionDefBool(
                "loop",
                "force loop over input file sequence", 
                false,
                false.ToString(),
                ConstFlags1)
        };

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public sunrast_pipe() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }

        /// <summary>
        /// Force frame size in bytes
        /// </summary>
        [System.ComponentModel.Description("Force frame size in bytes")]
        [System.ComponentModel.DefaultValue(0)]
        public int? frame_size {
            // The key "frame_size" must match the definition name, because the Int store is
            // indexed by it.
            get => Options.Int["frame_size"];
            set => Options.Int["frame_size"] = value;
        }

        /// <summary>
        /// Set the video framerate
        /// </summary>
        [System.ComponentModel.Description("Set the video framerate")]
        [System.ComponentModel.DefaultValue(null)]
        public Media.Model.Types.Rational? framerate {
            // The VideoRate store holds a Rational, the type the OptionDefVideoRate definition
            // uses.
            get => Options.VideoRate["framerate"];
            set => Options.VideoRate["framerate"] = value;
        }

        /// <summary>
        /// Set video pixel format
        /// </summary>
        [System.ComponentModel.Description("Set video pixel format")]
        public string pixel_format {
            // Stored as an unconstrained string, since its definition gives no bounds or allowed
            // values.
            get => Options.String["pixel_format"];
            set => Options.String["pixel_format"] = value;
        }

        /// <summary>
        /// Set video size
        /// </summary>
        [System.ComponentModel.Description("Set video size")]
        public System.Drawing.Size? video_size {
            // Reads and writes through the ImageSize store as a System.Drawing.Size, matching the
            // OptionDefImageSize definition.
            get => Options.ImageSize["video_size"];
            set => Options.ImageSize["video_size"] = value;
        }

        /// <summary>
        /// Force loop over input file sequence
        /// </summary>
        [System.ComponentModel.Description("Force loop over input file sequence")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? loop {
            // Backed by the Bool store under "loop", consistent with the OptionDefBool definition
            // and its false default.
            get => Options.Bool["loop"];
            set => Options.Bool["loop"] = value;
        }
    }
}
