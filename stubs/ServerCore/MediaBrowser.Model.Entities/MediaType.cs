// Stand-in for the server core: the media type names of items.
namespace MediaBrowser.Model.Entities
{
    public static class MediaType
    {
        public const string Video = "Video";
        public const string Audio = "Audio";
        public const string Photo = "Photo";
        public const string Book = "Book";
        public const string Game = "Game";
    }
}
