/*
 * Requests removal of subtitle styling, with RemoveAnimations as an extra switch for animations;
 * ToString returns a fixed label.
 */
using System.Text;

namespace Emby.Server.MediaEncoding.Encoder.Demands.SubtitleProcessing
{
    public sealed class StripStylesDemand : SubtitleProcessingDemandBase
    {
        public bool RemoveAnimations
        {
            get;
            set;
        }
        #region ToString
        public override string ToString()
        {
            return "Strip Styles";
        }
        #endregion
    }
}
