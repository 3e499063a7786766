// Stand-in for the server core: the provider id keys a provider can look items up by.
namespace MediaBrowser.Controller.Providers
{
    public interface IHasSupportedExternalIdentifiers
    {
        string[] GetSupportedExternalIdentifiers();
    }
}
