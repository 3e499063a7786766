using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Features.Muxers
{
    /// <summary>
    /// An input format (-f name before -i) with its file extensions.
    /// </summary>
    [Serializable]
    public abstract class DemuxerBase : FeatureBase
    {
        protected DemuxerBase(string key, string description, IEnumerable<string> extensions, OptionDefCollection optionDefinitions)
            : base(key, description, optionDefinitions)
        {
            Extensions = (extensions ?? Enumerable.Empty<string>()).ToList().AsReadOnly();
        }

        public IReadOnlyList<string> Extensions { get; }
    }
}
