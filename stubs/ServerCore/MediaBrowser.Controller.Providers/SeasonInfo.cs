// Stand-in for the server core: the lookup of a season (its series' ids and episode order).
using System.Collections.Generic;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Providers
{
    public class SeasonInfo : ItemLookupInfo
    {
        public Dictionary<string, string> SeriesProviderIds { get; set; } = new ProviderIdDictionary();

        public SeriesOrderInfo SeriesOrderInfo { get; set; }
    }
}
