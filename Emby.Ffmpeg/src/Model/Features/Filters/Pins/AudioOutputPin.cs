/*
 * An audio output pad with its list of sample formats. As an IAudioStreamSource it can stand where
 * an audio source is expected, and it is named by the SourceLabel it gets from OutputPin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Model.Features.Filters.Pins
{
    /// <summary>
    /// A audio filter output pad with the formats it accepts.
    /// </summary>
    [Serializable]
    public class AudioOutputPin : OutputPin, IAudioStreamSource
    {
        /// <summary>
        /// Leaves Name null and Index 0, with an empty format list rather than null.
        /// </summary>
        public AudioOutputPin()
        {
            Formats = Array.Empty<SampleFormats>();
        }

        public AudioOutputPin(string name, int index = 0, IEnumerable<SampleFormats> sampleFormats = null)
            : base(name, index)
        {
            Formats = (sampleFormats ?? Enumerable.Empty<SampleFormats>()).ToArray();
        }

        public AudioOutputPin(string name, int index, SampleFormats format, params SampleFormats[] moreFormats)
            : this(name, index, new[] { format }.Concat(moreFormats))
        {
        }

        public IReadOnlyList<SampleFormats> Formats { get; }
    }
}
