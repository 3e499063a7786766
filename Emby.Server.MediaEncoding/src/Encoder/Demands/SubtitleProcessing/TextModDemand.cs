/*
 * Requests text modification of subtitles from a text-mod option group; TextModDemand2 adds no
 * members, so it shares the label and option group but stays a separate type.
 */
using System.Text;

namespace Emby.Server.MediaEncoding.Encoder.Demands.SubtitleProcessing
{
    public class TextModDemand
        : SubtitleProcessingDemandBase
    {
        public Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups.SubtitleOptionsTextMod OptionsTextMod
        {
            get;
            set;
        } = default!;

        #region ToString
        public override string ToString()
        {
            return "Text Modification";
        }
        #endregion
    } // class TextModDemand

    public sealed class TextModDemand2
        : TextModDemand
    {
    }
}
