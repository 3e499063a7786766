// Stand-in for the server core: a user's data of an item.
using System;

namespace MediaBrowser.Controller.Entities
{
    public class UserItemData
    {
        public bool Played { get; set; }
        public bool IsFavorite { get; set; }
        /// <summary>Where playback stopped; above 0, the item can be resumed.</summary>
        public long PlaybackPositionTicks { get; set; }
        public DateTimeOffset? LastPlayedDate { get; set; }
        /// <summary>The user took the item out of the resume lists.</summary>
        public bool HideFromResume { get; set; }
    }
}
