// Stand-in for the server core: provider ids, keys compared ignoring case.
using System;
using System.Collections.Generic;

namespace MediaBrowser.Model.Entities
{
    public class ProviderIdDictionary : Dictionary<string, string>
    {
        public ProviderIdDictionary()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        public ProviderIdDictionary(IDictionary<string, string> ids)
            : base(ids ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase)
        {
        }
    }
}
