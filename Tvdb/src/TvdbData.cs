/*
 * Plain property classes that the episode provider's JSON serializer fills from the TV database's
 * series, season, episode, person and movie records; property names are lower case, matching the
 * JSON keys read into them. TvdbEpisode, TvdbRemoteId and TvdbTranslations are the only ones with
 * methods. TvdbEpisode can copy itself, and TvdbRemoteId maps its source name onto the server's
 * provider key. TvdbTranslations picks a name or overview by a ranked list of languages.
 */
using System.Collections.Generic;
using System.Linq;
using MediaBrowser.Model.Entities;
using System;

namespace Tvdb
{
    public class SeriesData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string firstAired { get; set; }
        public string lastAired { get; set; }
        public int averageRuntime { get; set; }
        public TvdbNamed status { get; set; }
        public List<TvdbRemoteId> remoteIds { get; set; }
        public TvdbTranslations translations { get; set; }
        public List<TvdbNamed> genres { get; set; }
        public List<TvdbNamed> companies { get; set; }
        public List<TvdbContentRating> contentRatings { get; set; }
        public List<TvdbCharacter> characters { get; set; }
        public List<TvdbSeasonType> seasonTypes { get; set; }
        public List<TvdbSeason> seasons { get; set; }
        public List<TvdbArtwork> artworks { get; set; }
    }

    /// <summary>
    /// An episode order of a series: type is the order's key ("official", "dvd", "absolute" ...).
    /// </summary>
    public class TvdbSeasonType
    {
        public int id { get; set; }
        public string type { get; set; }
        public string name { get; set; }
        public string alternateName { get; set; }
    }

    public class TvdbSeason
    {
        public int id { get; set; }
        public int number { get; set; }
        public string name { get; set; }
        public TvdbSeasonType type { get; set; }
        public TvdbTranslations translations { get; set; }
        public List<TvdbEpisode> episodes { get; set; }
    }

    /// <summary>
    /// The episode list cached per series, order and language; when several pages are fetched,
    /// later pages are appended to the first page's list.
    /// </summary>
    public class EpisodesData
    {
        public List<TvdbEpisode> episodes { get; set; }
    }

    public class TvdbEpisode
    {
        public TvdbEpisode()
        {
        }

        /// <summary>
        /// The copy is shallow: the lists and the translations object are shared with other, so
        /// adding to a list through the copy changes the original too, while assigning a new list
        /// does not.
        /// </summary>
        public TvdbEpisode(TvdbEpisode other)
        {
            id = other.id;
            name = other.name;
            overview = other.overview;
            aired = other.aired;
            runtime = other.runtime;
            number = other.number;
            seasonNumber = other.seasonNumber;
            airsAfterSeason = other.airsAfterSeason;
            airsBeforeEpisode = other.airsBeforeEpisode;
            airsBeforeSeason = other.airsBeforeSeason;
            tagOptions = other.tagOptions;
            contentRatings = other.contentRatings;
            remoteIds = other.remoteIds;
            characters = other.characters;
            translations = other.translations;
        }

        public int id { get; set; }
        public string name { get; set; }
        public string overview { get; set; }
        /// <summary>
        /// Kept as text; the episode provider parses it with DateTimeOffset.TryParse and skips the
        /// premiere date and date matching when parsing fails.
        /// </summary>
        public string aired { get; set; }
        /// <summary>
        /// In minutes; the provider ignores null, zero and negative values.
        /// </summary>
        public int? runtime { get; set; }
        public int number { get; set; }
        /// <summary>
        /// Season 0 holds specials; under absolute order the provider treats every other season as
        /// 1.
        /// </summary>
        public int seasonNumber { get; set; }
        /// <summary>
        /// These three place a special among regular episodes; each is null unless the source gives
        /// it, and AddExtendedInfo overwrites all three from the extended record.
        /// </summary>
        public int? airsAfterSeason { get; set; }
        public int? airsBeforeEpisode { get; set; }
        public int? airsBeforeSeason { get; set; }
        public List<TvdbTagOption> tagOptions { get; set; }
        public List<TvdbContentRating> contentRatings { get; set; }
        public List<TvdbRemoteId> remoteIds { get; set; }
        public List<TvdbCharacter> characters { get; set; }
        public TvdbTranslations translations { get; set; }
    }

    public class TvdbTagOption
    {
        public string tagName { get; set; }
        public string name { get; set; }
    }

    public class TvdbNamed
    {
        public string name { get; set; }
    }

    public class TvdbContentRating
    {
        public string name { get; set; }
        public string country { get; set; }
    }

    /// <summary>
    /// The id of the item at another source; sourceName is the server's provider key ("Imdb", "Tmdb" ...) in any case.
    /// </summary>
    public class TvdbRemoteId
    {
        public string id { get; set; }
        public string sourceName { get; set; }

        /// <summary>
        /// Returns the id paired with a key spelled as in MetadataProviders when sourceName equals
        /// an enum name ignoring case. For example, "TVDB" becomes "Tvdb". Any other name is used
        /// as given.
        /// </summary>
        public KeyValuePair<string, string> GetProviderId()
        {
            var key = Enum.GetNames(typeof(MetadataProviders)).FirstOrDefault(i => string.Equals(i, sourceName, StringComparison.OrdinalIgnoreCase)) ?? sourceName;

            return new KeyValuePair<string, string>(key, id);
        }
    }

    public class TvdbNameTranslation
    {
        public string language { get; set; }
        public string name { get; set; }
        public bool isPrimary { get; set; }
    }

    public class TvdbOverviewTranslation
    {
        public string language { get; set; }
        public string overview { get; set; }
        public bool isPrimary { get; set; }
    }

    /// <summary>
    /// Names and overviews by language (three-letter codes). The first language of a list that has a translation wins;
    /// with fallback, the primary translation (the original language) stands in when none of them has one.
    /// </summary>
    public class TvdbTranslations
    {
        public List<TvdbNameTranslation> nameTranslations { get; set; }
        public List<TvdbOverviewTranslation> overviewTranslations { get; set; }

        /// <summary>
        /// The languages array ranks preferences: with ["fra", "eng"] and a list holding "eng" and
        /// a primary "deu", this returns the "eng" entry; with neither "fra" nor "eng" present and
        /// fallback true, it returns "deu".
        /// </summary>
        public TvdbNameTranslation GetNameTranslation(string[] languages, bool fallback)
        {
            return Find(nameTranslations, languages, fallback, i => i.language, i => i.isPrimary);
        }

        public TvdbOverviewTranslation GetOverviewTranslation(string[] languages, bool fallback)
        {
            return Find(overviewTranslations, languages, fallback, i => i.language, i => i.isPrimary);
        }

        /// <summary>
        /// Never falls back, so a missing language gives null even when a primary translation
        /// exists.
        /// </summary>
        public TvdbNameTranslation GetNameTranslation(string language)
        {
            return GetNameTranslation(new[] { language }, false);
        }

        public TvdbOverviewTranslation GetOverviewTranslation(string language)
        {
            return GetOverviewTranslation(new[] { language }, false);
        }

        private static T Find<T>(List<T> list, string[] languages, bool fallback, Func<T, string> language, Func<T, bool> isPrimary)
            where T : class
        {
            // A missing list gives null whatever the fallback flag.
            if (list == null)
            {
                return null;
            }

            foreach (var lang in languages)
            {
                // Languages are compared ignoring case, and within one language the first entry in
                // list order is taken.
                var match = list.FirstOrDefault(i => string.Equals(language(i), lang, StringComparison.OrdinalIgnoreCase));

                if (match != null)
                {
                    return match;
                }
            }

            // Returns the first entry marked primary, or null when no entry is.
            return fallback ? list.FirstOrDefault(isPrimary) : null;
        }
    }

    /// <summary>
    /// An image; type is the kind of artwork (see BaseImageProvider), seasonId the season it belongs to, if any.
    /// </summary>
    public class TvdbArtwork
    {
        /// <summary>
        /// A numeric artwork kind, compared against the kinds the image provider handles.
        /// </summary>
        public int type { get; set; }
        public string image { get; set; }
        public string thumbnail { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public double score { get; set; }
        public string language { get; set; }
        /// <summary>
        /// Null for artwork of the series or movie as a whole.
        /// </summary>
        public int? seasonId { get; set; }
    }

    /// <summary>
    /// A role of a person: name is the character's name; episodeId is set for a role in one episode only.
    /// </summary>
    public class TvdbCharacter
    {
        public string name { get; set; }
        /// <summary>
        /// Null when the role has no linked person record.
        /// </summary>
        public int? peopleId { get; set; }
        public string personName { get; set; }
        public string peopleType { get; set; }
        /// <summary>
        /// Nullable ordering value for the cast list.
        /// </summary>
        public int? sort { get; set; }
        public string personImgURL { get; set; }
        public int? episodeId { get; set; }
    }

    public class PersonData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string birth { get; set; }
        public string death { get; set; }
        public string birthPlace { get; set; }
        public string image { get; set; }
    }

    public class MovieData
    {
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Holds the release date as text along with its country.
        /// </summary>
        public TvdbRelease first_release { get; set; }
        public double score { get; set; }
        public List<TvdbRemoteId> remoteIds { get; set; }
        public TvdbTranslations translations { get; set; }
        public List<TvdbTrailer> trailers { get; set; }
        public List<TvdbNamed> genres { get; set; }
        public List<TvdbNamed> studios { get; set; }
        /// <summary>
        /// The same rating shape as series and episodes; GetContentRating chooses one by the
        /// preferred country, falling back to the first entry.
        /// </summary>
        public List<TvdbContentRating> contentRatings { get; set; }
        public List<TvdbCharacter> characters { get; set; }
        public List<TvdbArtwork> artworks { get; set; }
    }

    public class TvdbRelease
    {
        public string date { get; set; }
        public string country { get; set; }
    }

    public class TvdbTrailer
    {
        public string name { get; set; }
        public string url { get; set; }
        public string language { get; set; }
    }
}
