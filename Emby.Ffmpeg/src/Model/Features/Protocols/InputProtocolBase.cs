using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Features.Protocols
{
    /// <summary>
    /// An input protocol (file, http, tcp, udp, ...) with the protocols it may open by default.
    /// Its options are written before the url they apply to.
    /// </summary>
    [Serializable]
    public abstract class InputProtocolBase : FeatureBase
    {
        protected InputProtocolBase(string key, string description, IEnumerable<string> defaultWhiteList, OptionDefCollection optionDefinitions)
            : base(key, description, optionDefinitions)
        {
            DefaultWhiteList = (defaultWhiteList ?? Enumerable.Empty<string>()).ToList().AsReadOnly();
        }

        public IReadOnlyList<string> DefaultWhiteList { get; }
    }
}
