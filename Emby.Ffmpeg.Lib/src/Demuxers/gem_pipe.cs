/*
 * Describes the piped gem sequence reader to DemuxerBase, with no extensions and five options
 * built once in the static constructor. The instance constructor passes those definitions to the
 * base. Each property reads or writes one option by name through the Options indexer that matches
 * its type: Int, VideoRate, String, ImageSize or Bool. The options cover a forced frame size in
 * bytes, the frame rate, the pixel format, the video size, and whether the input sequence loops.
 */
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class gem_pipe : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "gem_pipe";
        private const string ConstDescription = "piped gem sequence";

        /// <summary>
        /// No extensions; nothing is matched to this reader by file name.
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        public gem_pipe() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Runs before the first instance constructor, so the collection exists when passed to the
        /// base.
        /// </summary>
        static gem_pipe()
        {
            // frame_size ranges from 0 to int.MaxValue with default 0. framerate, pixel_format and
            // video_size have null defaults. loop gives its false default both as a value and as
            // the text "False".
            var defs = new OptionDefCollection
            {
                new OptionDefInt ("frame_size", "force frame size in bytes", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefVideoRate("framerate", "set the video framerate", null, ConstFlags1),
                new OptionDefString("pixel_format", "set video pixel format", null, ConstFlags1),
                new OptionDefImageSize("video_size", "set video size", null, ConstFlags1),
                new OptionDefBool ("loop", "force loop over input file sequence", false, "False", ConstFlags1)
            };

            OptionDefinitions = defs;
        }

        [Description("Force frame size in bytes")]
        [DefaultValue(0)]
        public int? frame_size
        {
            get => Options.Int["frame_size"];
            set => Options.Int["frame_size"] = value;
        }

        [Description("Set the video framerate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get => Options.VideoRate["framerate"];
            set => Options.VideoRate["framerate"] = value;
        }

        /// <summary>
        /// A plain string rather than a nullable value, read and written through the String
        /// indexer.
        /// </summary>
        [Description("Set video pixel format")]
        public string pixel_format
        {
            get => Options.String["pixel_format"];
            set => Options.String["pixel_format"] = value;
        }

        /// <summary>
        /// Read and written through the ImageSize indexer as a System.Drawing Size.
        /// </summary>
        [Description("Set video size")]
        public Size? video_size
        {
            get => Options.ImageSize["video_size"];
            set => Options.ImageSize["video_size"] = value;
        }

        /// <summary>
        /// Keep this DefaultValue in step with the false and "False" in the definition.
        /// </summary>
        [Description("Force loop over input file sequence")]
        [DefaultValue(false)]
        public bool? loop
        {
            get => Options.Bool["loop"];
            set => Options.Bool["loop"] = value;
        }
    }
}
