using Emby.TV.Dtv.Hls.PlayLists.Properties;
using Emby.TV.Dtv.Hls.PlayLists.Tags;

using MediaBrowser.Model.Logging;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Emby.TV.Dtv.Hls.PlayLists.Entries
{
    /// <summary>
    /// Represents the base for a HLS playlist entry.
    /// </summary>
    public class PlaylistEntryBase
    {
        #region Member data

        /// <summary>
        /// Replaced as a whole by ParseProperties and never modified in place.
        /// </summary>
        private List<PlusProperty> plusProperties;

        #endregion
        #region Properties

        /// <summary>
        /// Content as parsed from the original input.
        /// </summary>
        public string ParsedText { get; set; } = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Create a new instance of the PlaylistEntryBase class.
        /// </summary>
        public PlaylistEntryBase()
        {
            plusProperties = new List<PlusProperty>();
            HasTags = new HashSet<Tag>();
        }

        /// <summary>
        /// Create a new instance of the PlaylistEntryBase
        /// with given URI and title properties.
        /// </summary>
        /// <param name="uri">Entry URI.</param>
        /// <param name="title">Entry title.</param>
        public PlaylistEntryBase(string uri, string title) : this()
        {
            Uri = uri;
            Title = title;
        }

        protected PlaylistEntryBase(PlaylistEntryBase src) : this()
        {
            // The clone shares the source's property list instance. Because ParseProperties
            // replaces the list rather than changing it, re-parsing either object leaves the other
            // unchanged.
            plusProperties = src.plusProperties;
            // UrlStreamId and HasTags are not copied; the clone starts with a null stream id and
            // an empty tag set.
            Uri = src.Uri;
            Title = src.Title;
            Group = src.Group;
            ParsedText = src.ParsedText;
        }

        #endregion

        #region Members

        /// <summary>
        /// Gets or sets the URI of the entry.
        /// </summary>
        public string Uri { get; set; }

        /// <summary>
        /// Gets or sets the title of the entry (optional).
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the Group of the entry (optional).
        /// </summary>
        public string Group { get; set; }

        /// <summary>
        /// Gets or sets the StreamId (tv_archive) to use to fetch archiv data during timeshift.
        /// </summary>
        public int? UrlStreamId { get; set; }

        /// <summary>
        /// List of M3U Tags with optional options.
        /// </summary>
        public HashSet<Tag> HasTags { get; }

        /// <summary>
        /// All found D+ properties of this entry.
        /// </summary>
        public ReadOnlyCollection<PlusProperty> PlusProperties => plusProperties.AsReadOnly();

        /// <summary>
        /// Returns the value of the first property of that type, or null if there is none; later
        /// duplicates are never returned.
        /// </summary>
        public string this[PlusPropertyType plusPropertyType] =>
            this.plusProperties.Find(e => e.PropertyType == plusPropertyType)?.Value;

        #endregion

        #region Methods

        /// <summary>
        /// Parse properties to find plus properties defining iptv features (e.g.: timeshift)
        /// </summary>
        /// <param name="propString">Property string to parse.</param>
        /// <param name="logger">The logger.</param>
        public void ParseProperties(ReadOnlySpan<char> propString, ILogger logger)
        {
            // Discards all previously parsed properties, even when the new text yields none.
            this.plusProperties = PropertyParser.Parse(propString, logger);
        }

        /// <summary>
        /// Gets a readable text representation of this playlist entry.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Falls back from Title to Uri to "unknown URI", treating empty strings the same as
            // null.
            var description = Title;
            if (string.IsNullOrEmpty(description))
            {
                description = Uri;
            }

            if (string.IsNullOrEmpty(description))
            {
                description = "unknown URI";
            }

            return description;
        }

        #endregion
    }
}
