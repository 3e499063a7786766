using System;
using System.Collections.Generic;
using System.IO;

namespace Tvdb
{
    /// <summary>
    /// The envelope of every answer of the service: status "success" with data, or a message.
    /// </summary>
    public class TvdbResponse<T>
    {
        public string status { get; set; }

        public string message { get; set; }

        public T data { get; set; }

        public void ThrowIfNotSuccessful()
        {
            if (!string.Equals(status, "success", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("The metadata service answered " + (status ?? "no status") + ": " + message);
            }
        }
    }

    /// <summary>
    /// One page of a series' episode list.
    /// </summary>
    public class EpisodesResponse : TvdbResponse<EpisodesData>
    {
        public TvdbLinks links { get; set; }
    }

    public class TvdbLinks
    {
        public int page_size { get; set; }
    }

    public class ExtendedEpisodeInfoResponse : TvdbResponse<TvdbEpisode>
    {
    }

    public class PersonResponse : TvdbResponse<PersonData>
    {
    }

    public class MovieResponse : TvdbResponse<MovieData>
    {
    }

    public class TvdbLoginData
    {
        public string token { get; set; }
    }

    /// <summary>
    /// A hit of a search by name.
    /// </summary>
    public class TvdbSearchResult
    {
        public string id { get; set; }

        public string name { get; set; }

        public string overview { get; set; }

        public string firstAired { get; set; }
    }
}
