/*
 * Empty common base that groups the subtitle processing demands under TranscodingDemandBase.
 */
using System.Text;

namespace Emby.Server.MediaEncoding.Encoder.Demands.SubtitleProcessing
{
    public class SubtitleProcessingDemandBase
        : TranscodingDemandBase
    {
    }
}
