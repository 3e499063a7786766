// Stand-in for the server core: a metadata provider.
namespace MediaBrowser.Controller.Providers
{
    public interface IMetadataProvider
    {
        string Name { get; }
    }
}
