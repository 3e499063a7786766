// Stand-in for the server core: where a special is placed among the numbered seasons and episodes.
namespace MediaBrowser.Model.Entities
{
    public class LegacySpecialEpisodeNumbers
    {
        public int? AirsAfterSeasonNumber { get; set; }

        public int? AirsBeforeSeasonNumber { get; set; }

        public int? AirsBeforeEpisodeNumber { get; set; }
    }
}
