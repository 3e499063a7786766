// Stand-in for the server core: the lookup of a series; EpisodeAirDate narrows a name search to series airing then.
using System;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Providers
{
    public class SeriesInfo : ItemLookupInfo
    {
        public DateTimeOffset? EpisodeAirDate { get; set; }

        public SeriesOrderInfo SeriesOrderInfo { get; set; }
    }
}
