/*
 * Holds one item as the server sends it. Numbers and dates are nullable, so a value the server
 * leaves out stays null rather than becoming zero. The lists and dictionaries have no initializer.
 */
using System;
using System.Collections.Generic;

namespace Emby.ApiClient.Model
{
    /// <summary>
    /// An item as the server sends it (a studio, series, season, episode, song ...).
    /// </summary>
    public class BaseItemDto
    {
        public string Id { get; set; }

        public string ServerId { get; set; }

        public string Name { get; set; }

        public string OriginalTitle { get; set; }

        public string Type { get; set; }

        public string ExtraType { get; set; }

        public string MediaType { get; set; }

        public string Overview { get; set; }

        /// <summary>
        /// A null here means the item has no known premiere date, not the default DateTime value.
        /// </summary>
        public DateTime? PremiereDate { get; set; }

        public int? ProductionYear { get; set; }

        public int? IndexNumber { get; set; }

        public int? IndexNumberEnd { get; set; }

        public int? ParentIndexNumber { get; set; }

        /// <summary>
        /// This is null, not empty, until it is set, so check it for null before reading keys.
        /// </summary>
        public Dictionary<string, string> ProviderIds { get; set; }

        public string SeriesId { get; set; }

        public string SeriesName { get; set; }

        public string SeriesPrimaryImageTag { get; set; }

        public string ParentThumbItemId { get; set; }

        public string ParentThumbImageTag { get; set; }

        public string Album { get; set; }

        public string AlbumId { get; set; }

        public string AlbumArtist { get; set; }

        public string AlbumPrimaryImageTag { get; set; }

        public List<string> Artists { get; set; }

        public List<string> Genres { get; set; }

        public List<string> Taglines { get; set; }

        public Dictionary<string, string> ImageTags { get; set; }

        /// <summary>
        /// Like the other lists, this is null until set. Each entry carries its own streams and its
        /// default audio and subtitle stream indexes.
        /// </summary>
        public List<MediaSourceInfo> MediaSources { get; set; }

        /// <summary>
        /// Set by the player to tell one entry of its playlist from another.
        /// </summary>
        public string PlaylistItemId { get; set; }
    }
}
