/*
 * Describes the GDI screen grabber to DemuxerBase: a key, a description, no extensions and six
 * capture options built once in the static constructor. Each property reads or writes one of those
 * options by name. The Options indexer it uses depends on the value type: integers, video rates as
 * Rational, or image sizes as System.Drawing Size. The options cover whether to draw the mouse,
 * whether to outline the capture area, the frame rate, the frame size and the capture area's x and
 * y offsets.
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
    public sealed class gdigrab : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "gdigrab";
        private const string ConstDescription = "GDI API Windows frame grabber";

        /// <summary>
        /// No extensions: this is a frame grabber, not a file format.
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        public gdigrab() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        static gdigrab()
        {
            // draw_mouse and show_region are integers limited to 0 and 1, not booleans, so their
            // properties are int?. framerate and video_size have null defaults. The offsets span
            // the whole int range, so negative values are allowed.
            var defs = new OptionDefCollection
            {
                new OptionDefInt ("draw_mouse", "draw the mouse pointer", 1, ConstFlags1, 0, 1),
                new OptionDefInt ("show_region", "draw border around capture area", 0, ConstFlags1, 0, 1),
                new OptionDefVideoRate("framerate", "set video frame rate", null, ConstFlags1),
                new OptionDefImageSize("video_size", "set video frame size", null, ConstFlags1),
                new OptionDefInt ("offset_x", "capture area x offset", 0, ConstFlags1, int.MinValue, int.MaxValue),
                new OptionDefInt ("offset_y", "capture area y offset", 0, ConstFlags1, int.MinValue, int.MaxValue)
            };

            OptionDefinitions = defs;
        }

        [Description("Draw the mouse pointer")]
        [DefaultValue(1)]
        public int? draw_mouse
        {
            // Indexer keys must match the definition names above exactly.
            get => Options.Int["draw_mouse"];
            set => Options.Int["draw_mouse"] = value;
        }

        [Description("Draw border around capture area")]
        [DefaultValue(0)]
        public int? show_region
        {
            get => Options.Int["show_region"];
            set => Options.Int["show_region"] = value;
        }

        /// <summary>
        /// Read and written through the VideoRate indexer as a Rational, matching the
        /// OptionDefVideoRate definition.
        /// </summary>
        [Description("Set video frame rate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get => Options.VideoRate["framerate"];
            set => Options.VideoRate["framerate"] = value;
        }

        /// <summary>
        /// Read and written through the ImageSize indexer, matching the OptionDefImageSize
        /// definition.
        /// </summary>
        [Description("Set video frame size")]
        public Size? video_size
        {
            get => Options.ImageSize["video_size"];
            set => Options.ImageSize["video_size"] = value;
        }

        /// <summary>
        /// Because the range starts at int.MinValue, offset_x may be negative; the default is 0.
        /// </summary>
        [Description("Capture area x offset")]
        [DefaultValue(0)]
        public int? offset_x
        {
            get => Options.Int["offset_x"];
            set => Options.Int["offset_x"] = value;
        }

        /// <summary>
        /// offset_y has the same full int range and 0 default as offset_x.
        /// </summary>
        [Description("Capture area y offset")]
        [DefaultValue(0)]
        public int? offset_y
        {
            get => Options.Int["offset_y"];
            set => Options.Int["offset_y"] = value;
        }
    }
}
