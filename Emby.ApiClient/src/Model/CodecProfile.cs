using System.Collections.Generic;

namespace Emby.ApiClient.Model
{
    /// <summary>
    /// Conditions a stream of the listed codecs (comma-separated) must meet to play directly.
    /// </summary>
    public class CodecProfile
    {
        public CodecType Type { get; set; }

        public string Codec { get; set; }

        public List<ProfileCondition> Conditions { get; set; }
    }
}
