// Stand-in for the server core: an episode; IndexNumberEnd is set on multi-episode files.
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Entities.TV
{
    public class Episode : BaseItem
    {
        public int? IndexNumberEnd { get; set; }

        public int? AirsAfterSeasonNumber { get; set; }

        public int? AirsBeforeSeasonNumber { get; set; }

        public int? AirsBeforeEpisodeNumber { get; set; }

        /// <summary>Takes a special's placement among the numbered seasons from the legacy numbers.</summary>
        public void ImportSpecialEpisodeNumbers(SpecialEpisodeNumbers numbers, LegacySpecialEpisodeNumbers legacy)
        {
            AirsAfterSeasonNumber = legacy?.AirsAfterSeasonNumber;
            AirsBeforeSeasonNumber = legacy?.AirsBeforeSeasonNumber;
            AirsBeforeEpisodeNumber = legacy?.AirsBeforeEpisodeNumber;
        }

        /// <summary>The parent series, or the series of the parent season.</summary>
        public Series Series => GetParent() switch { Series series => series, Season season => season.Series, _ => null };

        public bool ContainsEpisodeNumber(int number)
        {
            return IndexNumber.HasValue && number >= IndexNumber.Value && number <= (IndexNumberEnd ?? IndexNumber.Value);
        }

        public bool ContainsEpisodeNumbers(int start, int end)
        {
            return ContainsEpisodeNumber(start) && ContainsEpisodeNumber(end);
        }
    }
}
