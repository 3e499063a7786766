/*
 * A video input pad with the color formats it accepts, set only by a constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Model.Features.Filters.Pins
{
    /// <summary>
    /// A video filter input pad with the formats it accepts.
    /// </summary>
    [Serializable]
    public class VideoInputPin : InputPin
    {
        public VideoInputPin()
        {
            Formats = Array.Empty<ColorFormats>();
        }

        public VideoInputPin(string name, int index = 0, IEnumerable<ColorFormats> colorFormats = null)
            : base(name, index)
        {
            // A null argument gives an empty array, so Formats is never null. The array is shared
            // between the definition pin and every filter's copy made by CopyFor.
            Formats = (colorFormats ?? Enumerable.Empty<ColorFormats>()).ToArray();
        }

        public VideoInputPin(string name, int index, ColorFormats format, params ColorFormats[] moreFormats)
            : this(name, index, new[] { format }.Concat(moreFormats))
        {
        }

        public IReadOnlyList<ColorFormats> Formats { get; }
    }
}
