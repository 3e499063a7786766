/*
 * A video output pad with a list of color formats. Implementing IVideoStreamSource lets it be
 * wired as a video source, named by the SourceLabel it gets from OutputPin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Model.Features.Filters.Pins
{
    /// <summary>
    /// A video filter output pad with the formats it accepts.
    /// </summary>
    [Serializable]
    public class VideoOutputPin : OutputPin, IVideoStreamSource
    {
        public VideoOutputPin()
        {
            Formats = Array.Empty<ColorFormats>();
        }

        public VideoOutputPin(string name, int index = 0, IEnumerable<ColorFormats> colorFormats = null)
            : base(name, index)
        {
            Formats = (colorFormats ?? Enumerable.Empty<ColorFormats>()).ToArray();
        }

        /// <summary>
        /// Requires a first format and appends moreFormats in order, so ("out", 0, A) gives Formats
        /// [A].
        /// </summary>
        public VideoOutputPin(string name, int index, ColorFormats format, params ColorFormats[] moreFormats)
            : this(name, index, new[] { format }.Concat(moreFormats))
        {
        }

        public IReadOnlyList<ColorFormats> Formats { get; }
    }
}
