/*
 * Holds metadata for a media item: album, artist, artwork source, item id, media type and title,
 * plus the current time, duration, paused flag and repeat mode.
 */
using System;

namespace Emby.WinMediaSession
{
    public class MediaMetadata
    {
        public string Album { get; set; }

        public string Artist { get; set; }

        public string ArtworkSrc { get; set; }

        public TimeSpan CurrentTime { get; set; }

        public TimeSpan Duration { get; set; }

        public string ItemId { get; set; }

        public string MediaType { get; set; }

        public bool Paused { get; set; }

        public string RepeatMode { get; set; }

        public string Title { get; set; }
    }
}
