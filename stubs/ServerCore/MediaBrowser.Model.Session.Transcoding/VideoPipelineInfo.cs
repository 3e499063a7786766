// Stand-in for the server core: the steps of a transcoding's video (or subtitle) pipeline.
using System.Collections.Generic;

namespace MediaBrowser.Model.Session.Transcoding
{
    public class VideoPipelineInfo : List<VpStepInfo>
    {
    }
}
