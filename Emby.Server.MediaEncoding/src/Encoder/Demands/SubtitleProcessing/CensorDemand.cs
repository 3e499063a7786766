/*
 * Requests profanity filtering of subtitle text, carrying the censor option group and an optional
 * path to a built-in word list; ToString gives a fixed display label.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.SubtitleProcessing
{
    public sealed class CensorDemand : SubtitleProcessingDemandBase
    {
        public Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups.SubtitleOptionsCensor OptionsCensor
        {
            get;
            set;
        } = default!;
        /// <summary>
        /// Although nullable, this is initialized with default!, so it starts as null.
        /// </summary>
        public string? BuiltInWordListPath
        {
            get;
            set;
        } = default!;
        #region ToString
        public override string ToString()
        {
            return "Profanity Filtering";
        }
        #endregion
    } // class CensorDemand
} // namespace Emby.Server.MediaEncoding.Encoder.Demands.SubtitleProcessing
