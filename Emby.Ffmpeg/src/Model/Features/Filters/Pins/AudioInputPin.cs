/*
 * An audio input pad that records the sample formats it accepts, given either as a sequence or as
 * one or more values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Model.Features.Filters.Pins
{
    /// <summary>
    /// A audio filter input pad with the formats it accepts.
    /// </summary>
    [Serializable]
    public class AudioInputPin : InputPin
    {
        public AudioInputPin()
        {
            Formats = Array.Empty<SampleFormats>();
        }

        public AudioInputPin(string name, int index = 0, IEnumerable<SampleFormats> sampleFormats = null)
            : base(name, index)
        {
            Formats = (sampleFormats ?? Enumerable.Empty<SampleFormats>()).ToArray();
        }

        /// <summary>
        /// This overload needs at least one format: ("in", 0, A, B) gives Formats [A, B].
        /// </summary>
        public AudioInputPin(string name, int index, SampleFormats format, params SampleFormats[] moreFormats)
            : this(name, index, new[] { format }.Concat(moreFormats))
        {
        }

        /// <summary>
        /// CopyFor clones memberwise, so every filter's copy shares this array with the definition
        /// pin.
        /// </summary>
        public IReadOnlyList<SampleFormats> Formats { get; }
    }
}
