// Stand-in for the server core: the localized strings of the server.
using System;

namespace MediaBrowser.Model.Globalization
{
    public interface ILocalizationManager
    {
        /// <summary>The text of a string key in the server's language.</summary>
        string GetLocalizedString(string phrase);

        /// <summary>The text of a string key in a language such as "en-US"; none or an unknown one gives the server's language.</summary>
        string GetLocalizedString(string phrase, string culture);

        /// <summary>Sets the culture of the current thread from a locale name such as "en-US"; none or an unknown one leaves it.</summary>
        void SetCurrentThreadCulture(string locale);

        /// <summary>The country named by an ISO code (two or three letters) or its English name; null when unknown.</summary>
        CountryInfo FindCountryInfo(ReadOnlySpan<char> country);

        /// <summary>The language of a media stream (its ISO 639 code), or null when it has none or it is unknown.</summary>
        CultureDto FindLanguageInfo(MediaBrowser.Model.Entities.MediaStream stream);
    }
}
