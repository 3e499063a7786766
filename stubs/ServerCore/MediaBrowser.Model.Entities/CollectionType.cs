// Stand-in for the server core: the collection type names of libraries.
using System;

namespace MediaBrowser.Model.Entities
{
    /// <summary>
    /// Each library kind is kept as lowercase ReadOnlyMemory&lt;char&gt;, so comparing one with a
    /// string goes through its Span or ToString().
    /// </summary>
    public static class CollectionType
    {
        public static readonly ReadOnlyMemory<char> Movies = "movies".AsMemory();
        public static readonly ReadOnlyMemory<char> TvShows = "tvshows".AsMemory();
        public static readonly ReadOnlyMemory<char> Music = "music".AsMemory();
        public static readonly ReadOnlyMemory<char> MusicVideos = "musicvideos".AsMemory();
        public static readonly ReadOnlyMemory<char> Trailers = "trailers".AsMemory();
        public static readonly ReadOnlyMemory<char> HomeVideos = "homevideos".AsMemory();
        public static readonly ReadOnlyMemory<char> BoxSets = "boxsets".AsMemory();
        public static readonly ReadOnlyMemory<char> Books = "books".AsMemory();
        public static readonly ReadOnlyMemory<char> Games = "games".AsMemory();
        public static readonly ReadOnlyMemory<char> LiveTv = "livetv".AsMemory();
        public static readonly ReadOnlyMemory<char> Playlists = "playlists".AsMemory();
        public static readonly ReadOnlyMemory<char> AudioBooks = "audiobooks".AsMemory();
    }
}
