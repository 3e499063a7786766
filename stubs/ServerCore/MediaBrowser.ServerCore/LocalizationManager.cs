// Stand-in for the server core: its localization. Its texts come from the resource table it is given (the server's
// string resources); a phrase that the table lacks, or with no table, stays as it is given. The culture of a request's
// thread follows the client's locale.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using MediaBrowser.Model.Globalization;

namespace MediaBrowser.ServerCore
{
    public class LocalizationManager : ILocalizationManager
    {
        /// <summary>The ISO 639-2 bibliographic codes (as containers tag streams) of the languages whose terminology code differs.</summary>
        private static readonly Dictionary<string, string> TerminologyCodes = new(StringComparer.OrdinalIgnoreCase)
        {
            ["alb"] = "sqi", ["arm"] = "hye", ["baq"] = "eus", ["bur"] = "mya", ["chi"] = "zho", ["cze"] = "ces", ["dut"] = "nld",
            ["fre"] = "fra", ["geo"] = "kat", ["ger"] = "deu", ["gre"] = "ell", ["ice"] = "isl", ["mac"] = "mkd", ["mao"] = "mri",
            ["may"] = "msa", ["per"] = "fas", ["rum"] = "ron", ["slo"] = "slk", ["tib"] = "bod", ["wel"] = "cym",
        };

        private readonly ResourceManager _resources;

        public LocalizationManager()
        {
        }

        public LocalizationManager(ResourceManager resources)
        {
            _resources = resources;
        }

        public string GetLocalizedString(string phrase) => GetLocalizedString(phrase, null);

        public string GetLocalizedString(string phrase, string culture)
        {
            CultureInfo info = null;
            try
            {
                info = string.IsNullOrEmpty(culture) ? null : CultureInfo.GetCultureInfo(culture);
            }
            catch (CultureNotFoundException)
            {
            }

            return _resources?.GetString(phrase, info) ?? phrase;
        }

        public void SetCurrentThreadCulture(string locale)
        {
            if (string.IsNullOrEmpty(locale))
            {
                return;
            }

            try
            {
                CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo(locale);
            }
            catch (CultureNotFoundException)
            {
            }
        }

        public CultureDto FindLanguageInfo(MediaBrowser.Model.Entities.MediaStream stream)
        {
            var code = stream?.Language;
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            code = TerminologyCodes.GetValueOrDefault(code, code);
            var culture = CultureInfo.GetCultures(CultureTypes.NeutralCultures).FirstOrDefault(c =>
                code.Equals(c.TwoLetterISOLanguageName, StringComparison.OrdinalIgnoreCase)
                || code.Equals(c.ThreeLetterISOLanguageName, StringComparison.OrdinalIgnoreCase)
                || code.Equals(c.Name, StringComparison.OrdinalIgnoreCase));
            return culture == null || culture.Equals(CultureInfo.InvariantCulture)
                ? null
                : new CultureDto { Name = culture.Name, DisplayName = culture.EnglishName, TwoLetterISOLanguageName = culture.TwoLetterISOLanguageName, ThreeLetterISOLanguageName = culture.ThreeLetterISOLanguageName };
        }

        public CountryInfo FindCountryInfo(ReadOnlySpan<char> country)
        {
            var name = country.ToString();
            foreach (var culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                var region = new RegionInfo(culture.Name);
                if (name.Equals(region.TwoLetterISORegionName, StringComparison.OrdinalIgnoreCase)
                    || name.Equals(region.ThreeLetterISORegionName, StringComparison.OrdinalIgnoreCase)
                    || name.Equals(region.EnglishName, StringComparison.OrdinalIgnoreCase))
                {
                    return new CountryInfo { Name = region.TwoLetterISORegionName, DisplayName = region.EnglishName, TwoLetterISORegionName = region.TwoLetterISORegionName, ThreeLetterISORegionName = region.ThreeLetterISORegionName };
                }
            }

            return null;
        }
    }
}
