/*
 * Picks language-specific descriptors, favouring an exact match of the ISO 639 code given at
 * construction and otherwise falling back to the first descriptor's language. SelectDescriptor
 * returns one item, or null for an empty input; SelectDescriptors returns every match.
 */
using System.Collections.Generic;
using Emby.TV.Dtv.Model.Descriptors.Interfaces;
using System.Linq;

namespace Emby.TV.TsProcessor.Decoding.Globalization
{
  public class SimpleDescriptorSelector : IDescriptorLanguageSelector
  {
    #region ctor
    public SimpleDescriptorSelector(string preferedLanguageCode)
    {
      PreferedLanguageCode = preferedLanguageCode;
    }
    #endregion

    public string PreferedLanguageCode { get; }

    public T SelectDescriptor<T>(IEnumerable<T> descriptors) where T : class, ILanguageSpecificDescriptor
    {
      var items = descriptors
          .ToList();

      var result = items.FirstOrDefault(e => e.Iso639LanguageCode == PreferedLanguageCode);
      if (result == null)
      {
        result = items.FirstOrDefault();
      }

      return result;
    }

    public IEnumerable<T> SelectDescriptors<T>(IEnumerable<T> descriptors) where T : class, ILanguageSpecificDescriptor
    {
      var items = descriptors
          .ToList();

      var result = items
          .Where(e => e.Iso639LanguageCode == PreferedLanguageCode)
          .ToList();

      // Example: with preferred "eng" and descriptors fra, deu, fra, nothing matches, so both fra
      // descriptors are returned.
      if (result.Count == 0 && items.Count > 0)
      {
        var lang = items.Select(e => e.Iso639LanguageCode).First();
        return items.Where(e => e.Iso639LanguageCode == lang);
      }

      return result;
    }
  }
}
