// Stand-in for the server core: the fields of a URL query, written as "name=value&..." with the values URL-encoded.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MediaBrowser.Model.Services
{
    public class QueryParamCollection : List<KeyValuePair<string, string>>
    {
        public void Add(string name, string value)
        {
            Add(new KeyValuePair<string, string>(name, value));
        }

        public override string ToString()
        {
            return string.Join("&", this.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
        }
    }
}
