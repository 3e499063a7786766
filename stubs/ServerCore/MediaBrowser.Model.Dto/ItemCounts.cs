// Stand-in for the server core: the counts of items under a name (studio, genre...).
namespace MediaBrowser.Model.Dto
{
    public class ItemCounts
    {
        public int ItemCount { get; set; }
        public int MovieCount { get; set; }
        public int SeriesCount { get; set; }
        public int EpisodeCount { get; set; }
    }
}
