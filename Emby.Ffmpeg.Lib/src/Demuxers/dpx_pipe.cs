/*
 * Describes a demuxer keyed "dpx_pipe" for a piped DPX image sequence, with no file extensions and
 * five decoding options. The options are frame size, frame rate, pixel format, image size and
 * looping. They are defined once in a static collection that the constructor passes to
 * DemuxerBase. Each nullable property stores its value in the typed Options table under its own
 * nameof key, so reading a property returns what was last set under the same name as its
 * definition.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using Demuxers = Emby.Ffmpeg.Lib.Demuxers;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;
    using System.Drawing;

    [Serializable]
    public sealed class dpx_pipe : DemuxerBase
    {
        private const string ConstKey = nameof(dpx_pipe);
        private const string ConstDescription = "piped dpx sequence";
        private static readonly string[] ConstExtensions = new string[] { };

        /// <summary>
        /// This single decoding flag is applied to all five option definitions in this demuxer.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        public dpx_pipe() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// Static initialization runs before the first constructor call, so this collection is
        /// never null when it is passed to the base. The new modifier hides the inherited member of
        /// the same name.
        /// </summary>
        public static new OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefInt(nameof(frame_size), "force frame size in bytes", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefVideoRate(nameof(framerate), "set the video framerate", null, ConstFlags1),
            new OptionDefString(nameof(pixel_format), "set video pixel format", null, ConstFlags1),
            new OptionDefImageSize(nameof(video_size), "set video size", null, ConstFlags1),
            new OptionDefBool(nameof(loop), "force loop over input file sequence", false, "False", ConstFlags1),
        };

        [DefaultValue(0)]
        [Description("Force frame size in bytes")]
        public int? frame_size { get => Options.Int[nameof(frame_size)]; set => Options.Int[nameof(frame_size)] = value; }

        [DefaultValue(null)]
        [Description("Set the video framerate")]
        public Rational? framerate { get => Options.VideoRate[nameof(framerate)]; set => Options.VideoRate[nameof(framerate)] = value; }

        [Description("Set video pixel format")]
        public string pixel_format { get => Options.String[nameof(pixel_format)]; set => Options.String[nameof(pixel_format)] = value; }

        [Description("Set video size")]
        public Size? video_size { get => Options.ImageSize[nameof(video_size)]; set => Options.ImageSize[nameof(video_size)] = value; }

        [DefaultValue(false)]
        [Description("Force loop over input file sequence")]
        public bool? loop { get => Options.Bool[nameof(loop)]; set => Options.Bool[nameof(loop)] = value; }
    }
}
