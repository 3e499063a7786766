/*
 * Extends a codec with three lists of audio formats. The constructor fills them once and they stay
 * read-only afterwards; a subclass passes its sequences and the capability flags through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Model.Features.Decoders
{
    /// <summary>
    /// An audio decoder with the sample rates, sample formats and channel layouts it supports.
    /// </summary>
    [Serializable]
    public abstract class AudioDecoderBase : CodecBase
    {
        protected AudioDecoderBase(string key, string description, GeneralCaps? generalCaps, ThreadingCaps? threadingCaps, IEnumerable<SampleRates> sampleRates, IEnumerable<SampleFormats> sampleFormats, IEnumerable<ChannelLayouts> channelLayouts, OptionDefCollection optionDefinitions)
            : base(key, description, generalCaps, threadingCaps, optionDefinitions)
        {
            // Null becomes an empty list, so callers never check for null. ToList copies the
            // sequence, so later changes to the argument do not show, and AsReadOnly blocks writes
            // through the property.
            SupportedSampleRates = (sampleRates ?? Enumerable.Empty<SampleRates>()).ToList().AsReadOnly();
            SupportedSampleFormats = (sampleFormats ?? Enumerable.Empty<SampleFormats>()).ToList().AsReadOnly();
            SupportedChannelLayouts = (channelLayouts ?? Enumerable.Empty<ChannelLayouts>()).ToList().AsReadOnly();
        }

        public IReadOnlyList<SampleRates> SupportedSampleRates { get; }

        public IReadOnlyList<SampleFormats> SupportedSampleFormats { get; }

        public IReadOnlyList<ChannelLayouts> SupportedChannelLayouts { get; }
    }
}
