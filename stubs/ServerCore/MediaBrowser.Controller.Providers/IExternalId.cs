// Stand-in for the server core: a provider id with the URL format of its web page ({0} is the id).
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Providers
{
    public interface IExternalId
    {
        string Name { get; }

        string Key { get; }

        string UrlFormatString { get; }

        bool Supports(IHasProviderIds item);
    }
}
