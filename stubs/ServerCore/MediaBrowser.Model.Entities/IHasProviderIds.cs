// Stand-in for the server core: something that carries ids of metadata providers (key: provider name, value: id).
using System.Collections.Generic;

namespace MediaBrowser.Model.Entities
{
    public interface IHasProviderIds
    {
        Dictionary<string, string> ProviderIds { get; set; }
    }
}
