// Stand-in for the server core: what a metadata provider is given to look an item up.
using System;
using System.Collections.Generic;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Providers
{
    public class ItemLookupInfo : IHasProviderIds
    {
        public string Name { get; set; }

        public Dictionary<string, string> ProviderIds { get; set; } = new ProviderIdDictionary();

        public string MetadataLanguage { get; set; }

        public string MetadataCountryCode { get; set; }

        public int? Year { get; set; }

        public int? IndexNumber { get; set; }

        public int? ParentIndexNumber { get; set; }

        public DateTimeOffset? PremiereDate { get; set; }

        public bool EnableAdultMetadata { get; set; }
    }
}
