// Stand-in for the server core: a TV series; its children are seasons.
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Entities.TV
{
    public class Series : Folder
    {
        public SeriesStatus? Status { get; set; }

        /// <summary>The episode order chosen for the series; null is the default order.</summary>
        public SeriesOrderInfo SeriesOrderInfo { get; set; }

        public SeriesInfo GetLookupInfo(LibraryOptions libraryOptions)
        {
            return new SeriesInfo
            {
                Name = Name,
                ProviderIds = new ProviderIdDictionary(ProviderIds),
                Year = ProductionYear,
                PremiereDate = PremiereDate,
                MetadataLanguage = libraryOptions?.PreferredMetadataLanguage,
                MetadataCountryCode = libraryOptions?.MetadataCountryCode,
                SeriesOrderInfo = SeriesOrderInfo
            };
        }
    }
}
