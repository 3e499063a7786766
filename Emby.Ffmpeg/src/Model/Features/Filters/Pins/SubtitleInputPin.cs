/*
 * A subtitle input pad that records the subtitle formats it accepts, given either as a sequence or
 * as one or more values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Model.Features.Filters.Pins
{
    /// <summary>
    /// A subtitle filter input pad with the formats it accepts.
    /// </summary>
    [Serializable]
    public class SubtitleInputPin : InputPin
    {
        public SubtitleInputPin()
        {
            Formats = Array.Empty<SubtitleFormats>();
        }

        public SubtitleInputPin(string name, int index = 0, IEnumerable<SubtitleFormats> subtitleFormats = null)
            : base(name, index)
        {
            // Null gives an empty array. ToArray copies the sequence, and because CopyFor clones
            // memberwise, the filter copies share that array.
            Formats = (subtitleFormats ?? Enumerable.Empty<SubtitleFormats>()).ToArray();
        }

        /// <summary>
        /// Forces at least one format.
        /// </summary>
        public SubtitleInputPin(string name, int index, SubtitleFormats format, params SubtitleFormats[] moreFormats)
            : this(name, index, new[] { format }.Concat(moreFormats))
        {
        }

        public IReadOnlyList<SubtitleFormats> Formats { get; }
    }
}
