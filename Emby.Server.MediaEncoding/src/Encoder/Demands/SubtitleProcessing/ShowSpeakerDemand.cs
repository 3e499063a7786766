/*
 * Requests that speaker names be shown in subtitles, with SpeakerPrefixMode choosing how; ToString
 * returns a fixed display label.
 */
using System.Text;
using Emby.Server.MediaEncoding.Configuration.Subtitles.Enums;

namespace Emby.Server.MediaEncoding.Encoder.Demands.SubtitleProcessing
{
    public sealed class ShowSpeakerDemand : SubtitleProcessingDemandBase
    {
        public SubtitleSpeakerPrefixMode SpeakerPrefixMode { get; set; }
        #region ToString
        public override string ToString()
        {
            return "Show Speaker Name";
        }
        #endregion
    }
}
