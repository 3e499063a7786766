// Stand-in for the server core: what an image's community rating counts.
namespace MediaBrowser.Model.Dto
{
    public enum RatingType
    {
        Score,
        Likes
    }
}
