// Stand-in for the server core: a country and its ISO codes.
namespace MediaBrowser.Model.Globalization
{
    public class CountryInfo
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string TwoLetterISORegionName { get; set; }

        public string ThreeLetterISORegionName { get; set; }
    }
}
